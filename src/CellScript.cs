/*
 * Cell that stores its num in PlayerPrefs tapped when clicked, tints itself tappedC while selected
 * and white otherwise, and plays Cell0 to Cell3 to match its saved Shop state.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellScript : MonoBehaviour {
	bool fl = false;
	int[] shop = new int[50];
	public int num;
	public Color tappedC;
	int []ar = new int[36];
	// Use this for initialization
	void Awake () {
		// Every cell writes 1 here, so item 1 is the selection when the scene opens.
		PlayerPrefs.SetInt("tapped" , 1);
		for (int i = 1; i <= 35; i ++)
		{
			ar[i] = 1;
		}
	}
	
	void Start () {
	}
	
	void OnMouseDown()
	{
		fl = true;
		
	}
	

	void FixedUpdate () {
		shop = PlayerPrefsX.GetIntArray("Shop");
		if(fl == true)
		{
		PlayerPrefs.SetInt("tapped" , num);
			GetComponent<Image>().color = tappedC;
			fl = false;
		}
		if(PlayerPrefs.GetInt("tapped") != num)GetComponent<Image>().color = Color.white;
		if (shop [num] == 0) 
		{
		
			GetComponent<Animator>().Play("Cell0");
		}

		else if (shop [num] == 1) 
		{
			
			GetComponent<Animator>().Play("Cell1");
		}
		else if (shop [num] == 2) 
		{
	
			GetComponent<Animator>().Play("Cell2");
		}
		else if (shop [num] == 3) 
		{
			GetComponent<Animator>().Play("Cell3");
		}
		if(PlayerPrefs.GetInt("tapped") != num)GetComponent<Image>().color = Color.white;

		
	}
}
