/*
 * Carries no behaviour: Start and Update are both empty.
 */
using UnityEngine;

public class HelpUsWindowScript : MonoBehaviour {
	void Start () {
	
	}

	void Update () {
		
	}
}
