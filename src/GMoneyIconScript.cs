using UnityEngine;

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
		GetComponent<UnityEngine.UI.Text>().text = gcost[PlayerPrefs.GetInt("tapped")].ToString();
		DIAMONDS.GetComponent<UnityEngine.UI.Text>().text = dcost[PlayerPrefs.GetInt("tapped")].ToString();
		if(gcost[PlayerPrefs.GetInt("tapped")] == 0) {
			GetComponent<UnityEngine.UI.Text>().color = black;
		}
		else if(gcost[PlayerPrefs.GetInt("tapped")] > 0) {
			GetComponent<UnityEngine.UI.Text>().color = Color.white;
		}
		if(dcost[PlayerPrefs.GetInt("tapped")] == 0) {
			DIAMONDS.GetComponent<UnityEngine.UI.Text>().color = black;
		}
		else if(dcost[PlayerPrefs.GetInt("tapped")] > 0) {
			DIAMONDS.GetComponent<UnityEngine.UI.Text>().color = Color.white;
		}
	}
}
