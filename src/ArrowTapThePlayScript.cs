/*
 * Keeps an arrow sprite hidden at zero alpha and removes it when PlayerPrefs NeedToLearnLvl1 is 0.
 * Otherwise it looks up the Study and PlayButton objects and, each frame, shows or removes itself
 * from flags read on their components.
 */
using UnityEngine;

public class ArrowTapThePlayScript : MonoBehaviour {
	float t;
	Vector3 pos;
	public bool fl;
	public bool fl2;
	Color temp;
	public  GameObject play;
	public  GameObject put;
	public PutThePointHereScript _put;
	public PlayButtonScript _play;
	
	// Use this for initialization
	void Start () {
		temp = renderer.material.color;
		temp.a = 0;
		renderer.material.color = temp;
		// Destroy is deferred to the end of the frame, so the lookups below still run.
		if (PlayerPrefs.GetInt("NeedToLearnLvl1") == 0) {
			Destroy(gameObject);
		}
		put = GameObject.Find("Study");
		_put = put.GetComponent<PutThePointHereScript> ();
		play = GameObject.Find("PlayButton");
		_play = play.GetComponent<PlayButtonScript>();
	}
	
	// Update is called once per frame
	void Update () {
		// Only while NeedToLearnLvl1 is 1: the arrow turns opaque once _put.fl2 is true and is
		// destroyed once _play.fl is true.
		if(PlayerPrefs.GetInt("NeedToLearnLvl1") == 1)
		{
			if(_put.fl2)
			{
			temp = renderer.material.color;
			temp.a = 1;
			renderer.material.color = temp;
			}
			if(_play.fl){Destroy(gameObject);}
		}

	
	}
}
