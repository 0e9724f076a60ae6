/*
 * Acts as a diamond pickup for bonus levels. It shows only while the matching CoefD entry is 1.
 * Touching the path point adds one diamond to FinishPointScript.intDiamond. Once the level is
 * finished, FinishPointScript saves that total to Dmoney and zeroes the entry, so a collected
 * diamond stays hidden later.
 */
using UnityEngine;

public class DmoneyLevelsScript : MonoBehaviour {

	bool fl = false;
	private int dmoney;
	public GameObject cashbox;
	public GameObject particles;
	public int[] coef;
	
	public GameObject finish;
	public FinishPointScript _finish;
	public AudioClip audos;
	public bool fll;

	void Awake() {

	}
	// Use this for initialization
	void Start () {
		dmoney = PlayerPrefs.GetInt("Dmoney");
		finish = GameObject.Find("FinishPoint");
		_finish = finish.GetComponent<FinishPointScript>();
		// The finish point starts from the saved total, so the pickup below adds to it rather than
		// replacing it.
		_finish.intDiamond = dmoney;
		coef = PlayerPrefsX.GetIntArray("CoefD");
		cashbox = GameObject.Find("CashBox");
		particles = GameObject.Find("SparkleParticles");
	}
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "PathPoint") {
			fl = true;
			_finish.flDiamond = true;
			if(PlayerPrefs.GetInt("Sound") == 1) {
				audio.clip = audos;
				audio.Play();
			}
		}
	}
	private int[] ar = new int[12];
	void Update() {
		// Each bonus scene N uses coef[N], so bonus11 needs the stored array to have at least 12
		// entries; other scenes leave the object as placed.
		if(Application.loadedLevelName == "bonus1") {
			if(coef[1] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus2") {
			if(coef[2] == 1) {
				gameObject.SetActive(true);
			}	
			else {
				gameObject.SetActive(false);
			}	
		}
		if(Application.loadedLevelName == "bonus3") {
			if(coef[3] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus4") {
			if(coef[4] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus5") {
			if(coef[5] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus6") {
			if(coef[6] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus9") {
			if(coef[9] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus10") {
			if(coef[10] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
		if(Application.loadedLevelName == "bonus11") {
			if(coef[11] == 1) {
				gameObject.SetActive(true);
			}
			else {
				gameObject.SetActive(false);
			}
		}
	}
	
	void FixedUpdate () {
		if(fl) {
			// Runs once per pickup: fl is cleared below, and the object is destroyed 2.5 seconds
			// later, after its move animation.
			dmoney += 1;
			_finish.intDiamond = dmoney;
			cashbox.GetComponent<Animator>().Play ("CashBoxShow");
			Vector3 direction = transform.position - cashbox.transform.position;
			GetComponent<Animator>().Play ("GMMoveToCashBox1");
			// direction points from the cash box to this object, so subtracting it turns the
			// particles toward the cash box.
			particles.GetComponent<ParticleEmitter>().localVelocity -= direction;
			Destroy(gameObject, 2.5f);
			fl = false;
		}
	}
}
