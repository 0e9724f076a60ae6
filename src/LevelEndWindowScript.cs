/*
 * Plays the level-end window in or out from appear, which FinishPointScript sets, and hides the
 * path point while the window is shown.
 */
using UnityEngine;

public class LevelEndWindowScript : MonoBehaviour {

	public int win;
	public bool appear;
	public Color tempcolor;
	public GameObject path;
	public PathPointScript _path;
	public bool fll;

	void Start () {
		win = 3;
		path = GameObject.Find("PathPoint");
		_path = path.GetComponent<PathPointScript>();
		appear = false;
		transform.position = new Vector3(0f,1f, 22f);
		// Alpha is forced to 1 and Update reapplies this color every frame, so other alpha changes
		// don't last.
		tempcolor = renderer.material.color;
		tempcolor.a = 1f;
	}

	void Update () {
		renderer.material.color = tempcolor;
		if(appear == true) {
			Time.timeScale = 1.0f;
			_path.gameObject.SetActive (false);
			GetComponent<Animator>().SetBool ("animate", true);
		}
		if(appear == false) {
			GetComponent<Animator>().SetBool ("animate", false);
			_path.gameObject.SetActive (true);
		}
	}

	void FixedUpdate() {
	}
}
