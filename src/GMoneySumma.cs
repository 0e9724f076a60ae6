using UnityEngine;

public class GMoneySumma : MonoBehaviour {

	private bool fl = false;
	public GameObject dmoney;

	void Start () {
	}

	void Update () {
		GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("Gmoney").ToString();
		dmoney.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("Dmoney").ToString();
	}
}
