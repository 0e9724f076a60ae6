/*
 * Draws this object in the normal color when show is set, else in alph; Update moves it to pos
 * each frame, overriding the position loaded in Start.
 */
using UnityEngine;

public class CurrentSkinScript : MonoBehaviour {

	public bool show = false;
	public Vector3 pos;
	public Color alph;
	public Color normal;

	void Start()
	{

		transform.position = PlayerPrefsX.GetVector3 ("CurSkinPos");
	}

	void Update () 
	{
		this.transform.position = pos;
		if (show == false) {
				
			renderer.material.color = alph;
				
			} 
		else if (show == true) {
			renderer.material.color = normal;
		}
	}
}
