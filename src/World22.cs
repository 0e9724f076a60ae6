/*
 * Redraws a stage-select button every frame from the saved "World22" int array. Slot 1 is zeroed
 * in the loaded copy while "LevelsPassedW21" is 0; nothing writes it back. The value at index num
 * then picks the look: 0 is blue and disabled, 1 is yellow and enabled, and 2 is green with the
 * enabled state left unchanged. Start points humanButton at this object, so tempButton and
 * GetComponent<Button>() are the same Button.
 */
using UnityEngine;
using UnityEngine.UI;

public class World22 : MonoBehaviour
{
    public int num;
    public int[] array;
    public Color blocked;
    public int arNum;
    public Color color;
    public ColorBlock colorBlockHuman;

    public GameObject humanButton;

    Button tempButton;

	void Start()
	{
        humanButton = this.gameObject;
	}
	
	void Update()
	{
        array = PlayerPrefsX.GetIntArray("World22");

        if (PlayerPrefs.GetInt("LevelsPassedW21") == 0)
        {
            array[1] = 0;
        }

        if (array[num] == 0)
        {
            tempButton = humanButton.GetComponent<Button>();
            colorBlockHuman = tempButton.colors;
            // ColorBlock is a struct, so it is edited as a copy and then reassigned to the button.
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
        }
    }
}
