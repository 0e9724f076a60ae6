/*
 * Plays the logo animation only while "FirstTime" is 0, then stores 1 so later starts set
 * "animate" to false instead. Any other stored value leaves the bool untouched.
 */
using UnityEngine;

public class logogoScript : MonoBehaviour {
    float t;
 
    public Animator anim;

    void Awake()
    {
       
    }

	void Start () 
    {
        anim = GetComponent<Animator>();
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            anim.SetBool("animate", true);
            PlayerPrefs.SetInt("FirstTime", 1);
        }
        else if (PlayerPrefs.GetInt("FirstTime") == 1)
        {
            anim.SetBool("animate", false);
        }
	}
	
	void Update () 
    {
        
	}
}
