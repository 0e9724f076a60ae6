/*
 * Same first-run check as the single-logo script, but it drives two Animators. anim is fetched in
 * Start, while anim2 has to be assigned in the inspector.
 */
using UnityEngine;

public class logogogoScript : MonoBehaviour {
    float t;
 
    public Animator anim;
    public Animator anim2;

    void Awake()
    {
       
    }

	void Start () 
    {
        anim = GetComponent<Animator>();
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            anim.SetBool("animate", true);
            anim2.SetBool("animate", true);
            PlayerPrefs.SetInt("FirstTime", 1);
        }
        else if (PlayerPrefs.GetInt("FirstTime") == 1)
        {
            anim2.SetBool("animate", false);
            anim.SetBool("animate", false);
        }
	}
	
	void Update () 
    {
        
	}
}
