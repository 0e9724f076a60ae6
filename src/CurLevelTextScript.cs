/*
 * Places a level label near the top-left corner and sizes its font from the shorter screen side:
 * 1080 over a ratio of 20 gives 54, then 59.
 */
using UnityEngine;

public class CurLevelTextScript : MonoBehaviour {
	
	private Vector3 pos;
	public float fontsize;
	public float ratio = 20f;
	
	void Start() {
		pos = new Vector3(Screen.width*0.03f, Screen.height*0.96f, 0);
		pos.z = 9;
		transform.position = Camera.main.ScreenToViewportPoint(pos);
	}
	
	void Update() {
		fontsize = Mathf.Min (Screen.width, Screen.height) / ratio;
		guiText.fontSize = (int)(fontsize*1.1f);
		guiText.text = "Level " + Application.loadedLevel;
	}
}
