using UnityEngine;

public class CurVkladkaScript : MonoBehaviour {
	public GameObject vkladki;
	public VkladkiShopScript _vkladki;
	
	void Start() {
		vkladki = GameObject.Find("Vkladki");
		_vkladki = vkladki.GetComponent<VkladkiShopScript>();
	}
	
	void Update() {
		if(_vkladki.isOn[2]) {
			GetComponent<UnityEngine.UI.Text>().text = "Trails";
		}
		else if(_vkladki.isOn[3]) {
			GetComponent<UnityEngine.UI.Text>().text = "Skins";
		}
	}
}
