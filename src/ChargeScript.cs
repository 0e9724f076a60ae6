/*
 * Turns the linked wall half a turn when the path point enters this trigger, and briefly enlarges
 * this object and the wall when tapped while QuestScript.quest is set. Both effects run in
 * FixedUpdate, one physics step at a time.
 */
using UnityEngine;

public class ChargeScript : MonoBehaviour {

	private bool fl = false;
	private float startZ;
	private float needZ;
	private Vector3 vect = new Vector3(0.03f, 0.03f, 0f);
	public GameObject Wall6;
	private int t;
	public AudioClip audos;
	public bool quest = false;
	public bool questfl;
	private Vector3 startscale;
	private Vector3 startscaleWall;
	public GameObject questGO;
	public QuestScript _quest;
	
	void Start() {
		questGO = GameObject.Find("Quest");
		_quest = questGO.GetComponent<QuestScript>();
		startscale = this.transform.localScale;
		startscaleWall = Wall6.transform.localScale;
	}

	void OnMouseDown () {
		if(_quest.quest) {
			print ("QUESTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT");
			quest = true;
			_quest.t = 0;
			_quest.fl2 = true;
			_quest.fl1 = false;
			_quest.anim.SetBool ("animate", false);
		}
	}

	void OnTriggerEnter2D (Collider2D col) {
		if(col.gameObject.tag == "PathPoint") {
			fl = true;
			if(PlayerPrefs.GetInt("Sound") == 1) {
				audio.clip = audos;
				audio.Play();
			}
			// The target is half a turn on, wrapped into 0–360: a start of 250 gives 70.
			startZ = Wall6.transform.eulerAngles.z;
			t = (int)startZ;
			needZ = startZ+180;
			if(needZ >= 360) {
				needZ -= 360;
			}
		}
	}

	void OnTriggerExit2D (Collider2D col) {

	}

	void FixedUpdate () {
		// After the 1.3 times boost below, a start scale of 1 shrinks back in about ten steps of
		// 0.03.
		if(Wall6.transform.localScale.x >= startscaleWall.x && Wall6.transform.localScale.y >= startscaleWall.y) {
			Wall6.transform.localScale -= vect;
		}
		if(this.transform.localScale.x >= startscale.x && this.transform.localScale.y >= startscale.y) {
			this.transform.localScale -= vect;
		}
		if(this.transform.localScale == startscale && Wall6.transform.localScale == startscaleWall) {
			print ("FALSIM QUEST");
			_quest.quest = false;
			quest = false;
		}
		if(fl) {
			// From a start of 90 the angle goes 90, 93.5, 97 and stops once past 270.
			if(Wall6.transform.eulerAngles.z <= needZ && startZ <= 180) {
				print (Wall6.transform.eulerAngles.z);
				Wall6.transform.rotation = Quaternion.Euler(new Vector3(0, 0, startZ + (t - (int)startZ)*3.5f));
				t++;
			}
			else if(Wall6.transform.eulerAngles.z >= needZ && startZ >= 180) {
				print (Wall6.transform.eulerAngles.z);
				Wall6.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -t*2.5f));
				t++;
			}
			else {
				// Reached once the target is passed, ending the turn.
				fl = false;
			}
		}
		// Applied last, so the shrink starts on the next step.
		if(quest) {
			this.transform.localScale = startscale*1.3f;
			Wall6.transform.localScale = startscaleWall*1.3f;
			quest = false;
		}
	}
}
