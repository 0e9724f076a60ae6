/*
 * Moves this object once, at start, to a spot fixed relative to the screen, 9 units from the main
 * camera.
 */
using UnityEngine;

public class levelpanelscript : MonoBehaviour 
{
    Vector3 pos;

    void Start() 
    {
        pos = new Vector3(Screen.width * 0.13f, Screen.height * 0.928f, 0f);
        pos.z = 9f;
        transform.position = Camera.main.ScreenToWorldPoint(pos);
    }

    void Update () 
    {
    
    }
}
