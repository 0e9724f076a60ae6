/*
 * A tap plays the audos clip when the "Sound" pref is 1, then sets fl and starts the path point
 * moving. While fll is true, each frame sets the animator's "isPlaying" bool.
 */
using UnityEngine;

public class PlayButtonScript : MonoBehaviour {

	public bool fl;
	public bool fll;
	public Animator anim;
	public GameObject pathPoint;
	public PathPointScript _pathP;
	public AudioClip audos;

	void Start () {
		anim = GetComponent<Animator>();
		pathPoint = GameObject.Find("PathPoint");
		_pathP = pathPoint.GetComponent<PathPointScript>();
	}

	void OnMouseDown () {
		if(PlayerPrefs.GetInt("Sound") == 1) {
			audio.clip = audos;
			audio.Play();
		}
		fl = true;
		_pathP.play = true;
	}

	void Update () {
		if(fll) {
			anim.SetBool("isPlaying", true);
		}
	}
}
