/*
 * Taps toggle between two states: the first sets quest and drives the "animate" bool through fl1,
 * and the next one clears it.
 */
using UnityEngine;

public class QuestScript : MonoBehaviour {

	public bool quest;
	public float t;
	public bool fl1;
	public bool fl2;
	public Animator anim;

	void Start () {
		anim = GetComponent<Animator>();
		fl1 = false;
		fl2 = true;
	}

	void OnMouseDown () {
		t = 0;
		if(fl1) {
			fl2 = true;
			fl1 = false;
		}
		else if(fl2) {
			fl1 = true;
			fl2 = false;
			quest = true;
		}
	}

	void Update () {
		t += Time.deltaTime * 1f;
		anim.SetBool("animate", fl1);
		// Once back in the fl2 state, quest is cleared one second after the last tap.
		if(fl2 && t >= 1f) {
			quest = false;
		}
	}
}
