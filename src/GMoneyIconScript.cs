/*
 * Shows the gold and diamond prices of the item whose index is saved as tapped, rereading both
 * cost arrays every frame so changes made elsewhere appear at once. A price of 0 is drawn in black
 * and a positive one in white; a negative price keeps the previous color.
 */
using UnityEngine;
using UnityEngine.UI;

public class GMoneyIconScript : MonoBehaviour {

	public Color black;
	int[] gcost;
	int[] dcost;
	public GameObject DIAMONDS;
	
	void Start () {

	}

	void Update () {
		dcost = PlayerPrefsX.GetIntArray ("Dcost");
		gcost = PlayerPrefsX.GetIntArray ("Gcost");
		GetComponent<Text>().text = gcost[PlayerPrefs.GetInt("tapped")].ToString();
		DIAMONDS.GetComponent<Text>().text = dcost[PlayerPrefs.GetInt("tapped")].ToString();
		if(gcost[PlayerPrefs.GetInt("tapped")] == 0) {
			GetComponent<Text>().color = black;
		}
		else if(gcost[PlayerPrefs.GetInt("tapped")] > 0) {
			GetComponent<Text>().color = Color.white;
		}
		if(dcost[PlayerPrefs.GetInt("tapped")] == 0) {
			DIAMONDS.GetComponent<Text>().color = black;
		}
		else if(dcost[PlayerPrefs.GetInt("tapped")] > 0) {
			DIAMONDS.GetComponent<Text>().color = Color.white;
		}
	}
}
