/*
 * Moves the path point to ExitPortal when it enters this trigger, marking the current point as
 * enabled on pointControllerScript and advancing PathPointScript.j. While QuestScript.fl1 is set,
 * the collider grows to 1.4 times its width and 2.2 times its height. Taps during a quest make
 * both portals jump to 1.3 times their size and shrink back, per frame in Update.
 */
using UnityEngine;

public class EnterPortalScript : MonoBehaviour {

	private bool fl = false;
	private bool fll;
	public GameObject pointController;
	public pointControllerScript _pointC;
	public Animator pathPanim;
	public GameObject pathPoint;
	public GameObject ExitPortal;
	private Vector2 startColscale; 
	private Vector2 questColscale;
	public PathPointScript _pathP;
	public bool quest = false;
	public bool questfl;
	private Vector3 vect = new Vector3(0.03f, 0.03f, 0f);
	private Vector3 startscale;
	private Vector3 startscaleExit;
	public GameObject questGO;
	public QuestScript _quest;
	public AudioClip audos;
	private BoxCollider2D b;
	
	void Start() {
		questColscale.x = startColscale.x * 3f;
		questGO = GameObject.Find("Quest");
		_quest = questGO.GetComponent<QuestScript>();
		startscale = this.transform.localScale;
		startscaleExit = ExitPortal.transform.localScale;
		pointController = GameObject.Find("PointController");
		_pointC = pointController.GetComponent<pointControllerScript>();
		pathPoint = GameObject.Find("PathPoint");
		pathPanim = pathPoint.GetComponent<Animator>();
		_pathP = pathPoint.GetComponent<PathPointScript>();
		b = this.collider2D as BoxCollider2D;
		startColscale = b.size;
		questColscale = b.size;
		questColscale.x = b.size.x * 1.4f;
		questColscale.y = b.size.y * 2.2f;
	}
	
	/// <summary>
	/// Sound and the TP reset come after the path point leaves this trigger, as it does when the
	/// teleport below moves it.
	/// </summary>
	void OnTriggerExit2D (Collider2D col) {
		if(col.gameObject.tag == "PathPoint") {
			if(PlayerPrefs.GetInt("Sound") == 1) {
				audio.clip = audos;
				audio.Play();
			}
			pathPanim.SetBool("TP",false);
		}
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
		}
	}
	
	void Update () {
		if(_quest.fl1) {
			b.size = questColscale;
		}
		else if(_quest.fl2) {
			b.size = startColscale;
		}
		// Shrinks by 0.03 each frame, so for a start scale of 1 the pulse lasts about ten frames;
		// when both are back at start, the quest flags are cleared and further taps do nothing.
		if(ExitPortal.transform.localScale.x >= startscaleExit.x && ExitPortal.transform.localScale.y >= startscaleExit.y) {
			ExitPortal.transform.localScale -= vect;
		}
		if(this.transform.localScale.x >= startscale.x && 
		   this.transform.localScale.y >= startscale.y) {
			this.transform.localScale -= vect;
		}
		if(this.transform.localScale == startscale && ExitPortal.transform.localScale == startscaleExit) {
			print ("FALSIM QUEST");
			_quest.quest = false;
			quest = false;
		}
		if(fll) {
			_pointC.pointEnable[_pathP.j] = true;
			_pathP.j++;
			fll = false;
		}
		// j is used and then incremented, so each pass through a portal enables the next point in
		// order.
		if (fl) {
			pathPanim.SetBool("TP",true);
			_pointC.pointEnable[_pathP.j] = true;
			_pathP.j++;
			pathPoint.transform.position = ExitPortal.transform.position;
			fl = false;
		}
		if(quest) {
			this.transform.localScale = startscale*1.3f;
			ExitPortal.transform.localScale = startscaleExit*1.3f;
			quest = false;
		}
	}
	
	void FixedUpdate () {

	}
}
