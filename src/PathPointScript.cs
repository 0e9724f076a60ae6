/*
 * Moves the path point through the coordinates held by the PointController once play is set, which
 * a tap on PlayButtonScript does. Each fixed step it moves at up to 4 units per second toward
 * pointsCoord[j], marks that point enabled on exact arrival, and advances j until it reaches
 * _pointC.i.
 */
using UnityEngine;

public class PathPointScript : MonoBehaviour {

	public int j;
	public bool play;
	public GameObject pointController;
	public pointControllerScript _pointC;

	void Start () {
		pointController = GameObject.Find("PointController");
		_pointC = pointController.GetComponent<pointControllerScript>();
	}

	void FixedUpdate () {
		if(play && j < _pointC.i) {
			transform.position = Vector3.MoveTowards(transform.position, _pointC.pointsCoord[j], Time.deltaTime * 4f);
			if(transform.position == _pointC.pointsCoord[j]) {
				_pointC.pointEnable[j] = true;
				j++;
			}
		}
	}
}
