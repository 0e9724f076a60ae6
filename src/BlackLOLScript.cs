/*
 * Sets a sprite's alpha from PlayerPrefs FirstTime (1 gives 0, 0 gives 1), reapplies that colour
 * every frame, and clears alpha five seconds in.
 */
using UnityEngine;

public class BlackLOLScript : MonoBehaviour {
	float t;
	public Color col;
	// Use this for initialization
	void Awake () {
		t = 0;
		col = renderer.material.color;
		if(PlayerPrefs.GetInt("FirstTime") == 1)
		{
			print("A");
		col.a = 0;
		renderer.material.color = col;
		}
			
		else if(PlayerPrefs.GetInt("FirstTime") == 0)
		{
			col.a = 1;
			print("LAKSJDLASKJHD");
			renderer.material.color = col;
		}
	}	
	void Start () {
	
	}
	void Update () {
		t += Time.deltaTime * 1f;
		renderer.material.color = col;
		if(t >= 5)
		{
			col.a = 0;
		}
	
	}
}
