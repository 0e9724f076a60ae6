/*
 * Moves a linked platform up, then down on the next hit, each time a PathPoint-tagged collider
 * enters this trigger. When clicked while the Quest object's QuestScript has quest set, it pulses
 * both objects to 1.3 times their start scale.
 */
using UnityEngine;

public class ChargePlatformVScript : MonoBehaviour {
	bool fl = false;
	float startX;
	float startY;
	public GameObject platform;
	public AudioClip audos;
	int i = 0;
	public bool quest = false;
	public bool questfl = false;
	private Vector3 startscale;
	private Vector3 startscalePlatform;
		public GameObject questGO;
	public QuestScript _quest;
	private Vector3 vect = new Vector3(0.03f, 0.03f, 0);
	
	
	// Use this for initialization
	void Start () {
				questGO = GameObject.Find ("Quest");
		_quest = questGO.GetComponent<QuestScript>();
		startscale = gameObject.transform.localScale;
		startscalePlatform = platform.transform.localScale;
		
	}

	void OnTriggerEnter2D (Collider2D col) {
		if(col.gameObject.tag == "PathPoint")
		{
		
			if(PlayerPrefs.GetInt("Sound") == 1)
			{	audio.clip = audos;
				audio.Play();
			}
			// The start position is taken at each hit, and the offset is three times the
			// platform's x scale. With y = 0 and scale.x = 2, the first hit goes to 6 and the next
			// goes from 6 back to 0.
			startX = platform.transform.position.x;
			startY = platform.transform.position.y;
			fl = true;
		}
	}
	
	void OnMouseDown()
	{
		if(_quest.quest == true)
		{
			
			print("QUESTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT");
			quest = true;
						_quest.t = 0;
						_quest.fl2 = true;
						_quest.fl1 = false;
						_quest.anim.SetBool("animate" , false);
		}
			}



	void FixedUpdate () {
		// Moves at most 4 units per second; i switches direction and fl clears only on reaching
		// the exact target.
		if(fl && i == 0)
		{
			float step = Time.deltaTime * 4f;
			platform.transform.position = Vector3.MoveTowards(platform.transform.position, new Vector3(startX ,startY +  platform.transform.localScale.x * 3, 0),step);
			
			
			if(platform.transform.position == new Vector3(startX ,startY +  platform.transform.localScale.x * 3, 0))
			{i = 1;
				fl = false;
			}
			
			
		}
		
		if(fl && i == 1)
		{print("VNIZ!");
			float step = Time.deltaTime * 4f;
			platform.transform.position = Vector3.MoveTowards(platform.transform.position, new Vector3(startX ,startY -  platform.transform.localScale.x * 3, 0),step);
			
			if(platform.transform.position == new Vector3(startX ,startY -  platform.transform.localScale.x * 3, 0))
			{i = 0;
				fl = false;}
			
			
		}
		
	}
	void Update() {
		// Each frame both objects shrink by 0.03 in x and y while still at or above their start
		// scale, easing a pulse back down.
		if (platform.transform.localScale.x  >= startscalePlatform.x && platform.transform.localScale.y >= startscalePlatform.y) {
			platform.transform.localScale-= vect;
		}
		if (gameObject.transform.localScale.x  >= startscale.x && transform.localScale.y >= startscale.y) {
			transform.localScale-= vect;
		}
		// Once both are back at start scale, the QuestScript quest flag and the local one are
		// cleared.
		if(transform.localScale == startscale && platform.transform.localScale == startscalePlatform)
		{	
			print("FALSIM QUEST");
			_quest.quest = false;
						quest = false;

		}
		if (quest == true) {
						transform.localScale = startscale * 1.3f;
						platform.transform.localScale = startscalePlatform * 1.3f;
						quest = false;
			
				}
		
	}
	
}
