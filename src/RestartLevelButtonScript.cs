using UnityEngine;

public class RestartLevelButtonScript : MonoBehaviour {

	public GameObject LevelEnd;
	public LevelEndWindowScript _levelEnd;

	// Use this for initialization
	void Start () {
		LevelEnd = GameObject.Find("LevelEndWindow");
		_levelEnd = LevelEnd.GetComponent<LevelEndWindowScript>();
	}

	// opens level
	void OnMouseDown(){
		// Reloads the current scene by name.
		Application.LoadLevel(Application.loadedLevelName);
	}

	// Update is called once per frame
	void Update () {
		renderer.material.color = _levelEnd.tempcolor;
		// Collider is off while the window is hidden, so OnMouseDown cannot restart the level.
		if(!_levelEnd.appear){
			collider2D.enabled = false;
		}
		else if(_levelEnd.appear){
			collider2D.enabled = true;
		}
	}
}
