/*
 * Drives one bonus button's colour and whether it responds from a shared PlayerPrefs Bonus array
 * whose slots go from 0 to 1 when level-progress arrays reach 2. Start rebuilds four progress
 * arrays from the LevelsPassed counters. Each frame, Update unlocks slots, saves the array back,
 * then styles the button from slot num.
 */
using UnityEngine;
using UnityEngine.UI;

public class BonusScript : MonoBehaviour {
	public int[] array = new int[12];
	float t;
	public Animator anim;
	int n;
	public int num;
	public int arNum;
	public Color color;
	public ColorBlock colorBlockHuman;
	public GameObject humanButton;
	public int[] arr;
	public int[] arrW21;
	public int[] arrW22;
	public int[] arrW31;
	Button tempButton;
	int passedlvlsW31;
	int bonuscount;
	void Awake () {
		// Update here only writes 0 or 1 to a slot, and leaves any slot already holding 2
		// untouched.
		array = PlayerPrefsX.GetIntArray("Bonus");
	}
	// Use this for initialization
	void Start () {
		humanButton = gameObject;
		arr = PlayerPrefsX.GetIntArray("World1");
		arrW21 = PlayerPrefsX.GetIntArray ("World21");
		arrW22 = PlayerPrefsX.GetIntArray ("World22");
		arrW31 = PlayerPrefsX.GetIntArray ("World31");
		passedlvlsW31 = PlayerPrefs.GetInt("LevelsPassedW31");
		

		// Marks indices 1 through the passed count as 2. With LevelsPassedW31 = 7, entries 1..7
		// become 2 and arrW31[7] passes its check in Update. Index 0 is never written.
		for (int k = 1; k <= PlayerPrefs.GetInt("LevelsPassedW31"); k ++)
		{arrW31[k] = 2;}
		
		for (int i = 1; i <= PlayerPrefs.GetInt("LevelsPassed"); i ++)
		{ arr[i] = 2;}
		
		for (int j = 1; j <= PlayerPrefs.GetInt("LevelsPassedW21"); j ++)
		{arrW21[j] = 2;}

		for (int t = 1; t <= PlayerPrefs.GetInt("LevelsPassedW22"); t ++)
		{arrW22[t] = 2;}


		if (GetComponent<Button>().colors.normalColor.a == 99)
		{
			print("alksjdh");
			GetComponent<Button>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {

		if(arr[14] == 2 && array[1] != 2)
		{print("ZALIUPA"); array[1] = 1; }
		
		if(arr[23] == 2 && array[2] != 2)
		{array[2] = 1; }

		if(arrW21[5] == 2 && array[3] != 2)
		{array[3] = 1; }

		if(arrW22[9] == 2 && array[4] != 2)
		{array[4] = 1; }
		
		if(arrW22[19] == 2 && array[5] != 2)
		{array[5] = 1; }

		if(arrW31[7] == 2 && array[6] != 2)
		{array[6] = 1; }
		
		if(arrW31[10] == 2 && array[7] != 2)
		{array[7] = 1; }
		
		// Slots 8 and 9 chain off earlier slots reaching 2, not off level progress.
		if(array[7] == 2 && array[8] != 2)
		{array[8] = 1; }
		
		if(array[8] == 2 && array[9] != 2)
		{array[9] = 1; }
		
		if(arrW31[20] == 2 && array[10] != 2)
		{array[10] = 1; }

		if(arrW31[23] == 2 && array[11] != 2)
		{array[11] = 1; }

		// At five or fewer LevelsPassed this overrides every unlock above, resetting slots 1 to 11
		// to 0 each frame before the save.
		if(PlayerPrefs.GetInt("LevelsPassed") <= 5)
		{
			for (int i =1; i < 12; i ++)
			{
				array[i] = 0;
			}
		}
		
		PlayerPrefsX.SetIntArray("Bonus", array);
		
		
		
		// Slot value 0 gives blue and disabled, 1 gives yellow and enabled, 2 gives green and
		// enabled, and any other value gives grey and disabled.
		if(array[num] == 0)
		{
			tempButton = humanButton.GetComponent<Button>();
			colorBlockHuman = tempButton.colors;
			colorBlockHuman.normalColor = Color.blue;
			tempButton.colors = colorBlockHuman;
			GetComponent<Button>().enabled = false;
		}
		
		else if(array[num] == 1)
		{
			tempButton = humanButton.GetComponent<Button>();
			colorBlockHuman = tempButton.colors;
			colorBlockHuman.normalColor = Color.yellow;
			tempButton.colors = colorBlockHuman;
			GetComponent<Button>().enabled = true;
		}
		
		else if(array[num] == 2)
		{
			tempButton = humanButton.GetComponent<Button>();
			colorBlockHuman = tempButton.colors;
			colorBlockHuman.normalColor = Color.green;
			tempButton.colors = colorBlockHuman;
			GetComponent<Button>().enabled = true;
		}
		
		else 
		{
			tempButton = humanButton.GetComponent<Button>();
			colorBlockHuman = tempButton.colors;
			colorBlockHuman.normalColor = Color.grey;
			tempButton.colors = colorBlockHuman;
			GetComponent<Button>().enabled = false;
		}
	}
}
