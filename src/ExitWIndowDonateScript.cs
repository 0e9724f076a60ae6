/*
 * After one tap, sets animate to false on win every frame; fl is never cleared.
 */
using UnityEngine;

public class ExitWIndowDonateScript : MonoBehaviour {

	public GameObject win;
	private bool fl;

	void Start () {
	
	}

	void OnMouseDown () {
		fl = true;
	}

	void Update () {
		if(fl) {
			win.GetComponent<Animator>().SetBool ("animate", false);
		}
	}
}
