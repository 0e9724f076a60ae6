/*
 * Shows this sprite only while LevelEndWindowScript.win is 2, which FinishPointScript sets on
 * finishing; win starts at 3.
 */
using UnityEngine;

public class ExcellentScript : MonoBehaviour {
	
	public GameObject EndWindow;
	public LevelEndWindowScript _window;
	
	void Start() {
		EndWindow = GameObject.Find ("LevelEndWindow");
		_window = EndWindow.GetComponent <LevelEndWindowScript>();
		renderer.enabled = false;
	}
	
	void FixedUpdate () {
		if(_window.win == 2) {
			renderer.enabled = true;
		}
		else {
			renderer.enabled = false;
		}
	}
}
