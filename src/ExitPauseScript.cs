/*
 * Carries no behaviour: Start and Update are both empty.
 */
using UnityEngine;

public class ExitPauseScript : MonoBehaviour {

	void Start () {
	
	}

	void Update () {

	}
}
