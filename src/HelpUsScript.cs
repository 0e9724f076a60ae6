/*
 * Opens and closes the HelpUsWindow animator on alternate taps; fl1 and fl2 are never both set,
 * the window starts closed, and Update resends the animate value every frame.
 */
using UnityEngine;

public class HelpUsScript : MonoBehaviour {

	private bool fl1;
	private bool fl2;
	public GameObject wind;
	public Animator anim;

	void Start () {
		wind = GameObject.Find("HelpUsWindow");
		anim = wind.GetComponent<Animator>();
		fl1 = false;
		fl2 = true;
	}

	void OnMouseDown() {
		if(fl1) {
			fl2 = true;
			fl1 = false;
		}
		else if(fl2) {
			fl1 = true;
			fl2 = false;
		}
	}

	void Update () {
		if(fl1) {
			anim.SetBool("animate", true);
		}
		else if(fl2) {
			anim.SetBool ("animate", false);
		}
	}
}
