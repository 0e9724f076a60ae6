/*
 * Titles the shop section Trails or Skins from entries 2 and 3 of the isOn flags on Vkladki; if
 * neither is set, the text stays as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurVkladkaScript : MonoBehaviour {
	public GameObject vkladki;
	public VkladkiShopScript _vkladki;
	
	void Start() {
		vkladki = GameObject.Find("Vkladki");
		_vkladki = vkladki.GetComponent<VkladkiShopScript>();
	}
	
	void Update() {
		if(_vkladki.isOn[2]) {
			GetComponent<Text>().text = "Trails";
		}
		else if(_vkladki.isOn[3]) {
			GetComponent<Text>().text = "Skins";
		}
	}
}
