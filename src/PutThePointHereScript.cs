/*
 * Awake sets NeedToLearnLvl1 when LevelsPassed is 0, so the Start check keeps the hint; otherwise
 * it is destroyed. Any "Point" entering sets fl2.
 */
using UnityEngine;

public class PutThePointHereScript : MonoBehaviour {

	public bool fl2;

	void Awake () {
		if(PlayerPrefs.GetInt("LevelsPassed") == 0) {
			PlayerPrefs.SetInt("NeedToLearnLvl1", 1);
		}
	}

	void Start () {
		if(PlayerPrefs.GetInt("NeedToLearnLvl1") == 0) {
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter2D (Collider2D col) {
		if(col.gameObject.tag == "Point") {
			fl2 = true;
		}
	}
}
