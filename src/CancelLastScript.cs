/*
 * On click, plays a sound and a short press animation, stops the play button's isPlaying animation
 * and clears _play.fll. When _pointC.i is above zero, the next Update sets _pointC.destr to true.
 */
using UnityEngine;

public class CancelLastScript : MonoBehaviour {
	public GameObject play;
	public PlayButtonScript _play;
	public bool fl;
	public bool fll;
	public bool flll;
	bool fltime;
	float t;
	public AudioClip audos;
	public GameObject pointController;
	public Animator anim;
	public pointControllerScript _pointC;
	// Use this for initialization
	void Start () {
		t = 0;
		anim = GetComponent<Animator>();
		play = GameObject.Find("PlayButton");
		_play = play.GetComponent<PlayButtonScript>();
		pointController = GameObject.Find ("PointController");
		_pointC = pointController.GetComponent<pointControllerScript> ();
	}
	

	void OnMouseDown()
	{
		if(PlayerPrefs.GetInt("Sound") == 1)
		{	audio.clip = audos;
			audio.Play();
		}
		anim.SetBool("animate", true);
		t = 0;
		fltime = true;
		_play.fll = false;
		_play.anim.SetBool("isPlaying" , false);
		if(_pointC.i > 0)fl = true;
	}

	
	void OnMouseOver()
	{
		fll = true;
	}

	
	void OnMouseExit()
	{
		fll = false;
	}

	void Update()
	{
		t += Time.deltaTime * 1f;
		if (fl == true) {
						_pointC.destr = true;
						fl = false;
				}

		// The press animation is cleared 0.3 seconds after the click, timed by t, which
		// OnMouseDown resets.
		if (fltime == true && t >= 0.3f) {
	
						anim.SetBool("animate", false);
						fltime = false;
				}
	
	}

}
