/*
 * Displays the saved gold total here and the diamond total on the dmoney object, refreshed every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GMoneySumma : MonoBehaviour {

	private bool fl = false;
	public GameObject dmoney;

	void Start () {
	}

	void Update () {
		GetComponent<Text>().text = PlayerPrefs.GetInt("Gmoney").ToString();
		dmoney.GetComponent<Text>().text = PlayerPrefs.GetInt("Dmoney").ToString();
	}
}
