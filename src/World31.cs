/*
 * Each physics step, loads the saved "World31" array and styles this stage button by the value at
 * index num. 0 is blue and disabled, 1 is yellow and enabled, and 2 is green and enabled. Unlike
 * the World22 button it has no override from another world. humanButton is set to this object in
 * Start, so only this object's Button changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class World31 : MonoBehaviour
{
    public int num;

    public Color blocked;
    public int arNum;
    public Color color;
    public ColorBlock colorBlockHuman;

    /// <summary>
    /// This initial array is replaced by the loaded one on every FixedUpdate.
    /// </summary>
    public int[] array = new int[25];
    public GameObject humanButton;

    Button tempButton;

    void Start()
    {
        humanButton = this.gameObject;
    }

    void FixedUpdate()
    {
        array = PlayerPrefsX.GetIntArray("World31");

        if (array[num] == 0)
        {
            tempButton = humanButton.GetComponent<Button>();
            colorBlockHuman = tempButton.colors;
            colorBlockHuman.normalColor = Color.blue;
            tempButton.colors = colorBlockHuman;

            this.GetComponent<Button>().enabled = false;
        }

        if (array[num] == 1)
        {
            tempButton = humanButton.GetComponent<Button>();
            colorBlockHuman = tempButton.colors;
            colorBlockHuman.normalColor = Color.yellow;
            tempButton.colors = colorBlockHuman;

            this.GetComponent<Button>().enabled = true;
        }

        if (array[num] == 2)
        {
            tempButton = humanButton.GetComponent<Button>();
            colorBlockHuman = tempButton.colors;
            colorBlockHuman.normalColor = Color.green;
            tempButton.colors = colorBlockHuman;
            this.GetComponent<Button>().enabled = true;
        }
    }
}
