/*
 * Buy or equip button for the shop item whose index is stored in PlayerPrefs tapped. Update seeds
 * the Shop state array, the costs and the coefficient arrays once, guarded by ShopInit.
 * FixedUpdate reloads Shop, Gcost and Dcost each physics step and styles the button by the item's
 * state. It also consumes the click flag set by OnMouseDown, buying an item (state 1 to 2) or
 * equipping it (state 2 to 3).
 */
using UnityEngine;
using UnityEngine.UI;	

public class BuyScript : MonoBehaviour {
	bool fl = false;
	int[] shop = new int[34];
	public AudioClip bought;
	public AudioClip notenough;
	public AudioClip used;
	int[] gcost = new int[35];
	int []dcost = new int[35];
	int []ar = new int[13];
	int[] arr = new int[96];
	public GameObject gcheck;
	public GameObject dcheck;
	public GameObject buywin;
	public GameObject notenoughwin;
	public Color black;
	public Color alph;
	// Use this for initialization
	void Awake () {
		
	}
	
	void Start () {
		shop = PlayerPrefsX.GetIntArray("Shop");
	}

	void OnMouseDown()
	{
			fl = true;
		
	
	}

	void Update()
	{
		print("UseSkin = " + PlayerPrefs.GetInt("UseSkin"));


		gcost = PlayerPrefsX.GetIntArray("Gcost");
		dcost =  PlayerPrefsX.GetIntArray("Dcost");
		// Seeding runs once because ShopInit is set to 1 at the end. Shop states start as 3 for
		// items 1 and 16, as 2 for items 2, 3 and 17, and as 1 for every other index from 4 to 33.
		if(PlayerPrefs.GetInt("ShopInit") == 0)
		{
			for (int j = 4; j <=15 ; j ++)
			{ shop[j] = 1;}
			shop[1] = 3;
			
			shop[2] = 2;
			shop[3] = 2;
			shop[16] = 3;
			shop[17] = 2;
			for (int j = 18; j <=30 ; j ++)
			{ shop[j] = 1;}
			shop[31] = 1;
			shop[32] = 1;
			shop[33] = 1;
			// UseTrail and UseSkin start at 1, matching items 1 and 16 seeded as state 3 (16 - 15
			// = 1).
			PlayerPrefs.SetInt("tapped" , 1);
			PlayerPrefs.SetInt("UseTrail" , 1);
			PlayerPrefs.SetInt("UseSkin" , 1);
			PlayerPrefs.SetInt("Gmoney" , 0);
			PlayerPrefs.SetInt("Dmoney" , 0);


			PlayerPrefsX.SetIntArray("Shop", shop);

			// Entries not assigned here keep the values loaded from Gcost and Dcost just above.
			gcost[4] = 30;
			dcost[4] = 1;
			gcost[5] = 50;
			dcost[5] = 1;
			gcost[6] = 85;
			gcost[7] = 85;
			dcost[7] = 2;
			gcost[8] = 100;
			dcost[8] = 3;
			gcost[9] = 120;
			dcost[9] = 0;
			gcost[10] = 145;
			dcost[10] = 5;
			gcost[11] = 180;
			dcost[11] = 6;
			gcost[12] = 200;
			dcost[12] = 8;
			gcost[13] = 250;
			dcost[13] = 10;
			gcost[14] = 320;
			dcost[14] = 12;
			gcost[15] = 550;
			dcost[15] = 25;

			gcost[18] = 50;
			dcost[18] = 0;
			gcost[19] = 50;
			dcost[19] = 1;
			gcost[20] = 100;
			dcost[20] = 0;
			gcost[21] = 100;
			dcost[21] = 2;
			gcost[22] = 120;
			dcost[22] = 1;
			gcost[23] = 150; 
			gcost[24] = 150;
			dcost[24] = 3;
			gcost[25] = 210;
			dcost[25] = 4;
			gcost[26] = 230;
			dcost[26] = 5;
			gcost[27] = 300;
			dcost[27] = 7;
			gcost[28] = 550;
			dcost[28] = 24;


			if(PlayerPrefs.GetInt("ShopInit") == 0)
			{
				for (int i = 1; i <= 12; i ++)
				{
					ar[i] = 1;
				}
				PlayerPrefsX.SetIntArray("CoefD", ar);
			}

			// Coef gets 5 at indices 1 to 95 and CoefD gets 1 at indices 1 to 12; index 0 of each
			// stays 0.
			for (int q = 1; q <= 95; q ++)
			{
				arr[q] = 5;
			}
			
			PlayerPrefsX.SetIntArray("Coef", arr);
			PlayerPrefsX.SetIntArray("Gcost", gcost);
			PlayerPrefsX.SetIntArray("Dcost", dcost);
			PlayerPrefs.SetInt("ShopInit" , 1 );

		}
		 
	}


	void FixedUpdate () {
	shop = PlayerPrefsX.GetIntArray("Shop");
	gcost = PlayerPrefsX.GetIntArray("Gcost");
	dcost =  PlayerPrefsX.GetIntArray("Dcost");
		// State 0 dims the button to 0.6 alpha and buys nothing.
		if(shop [PlayerPrefs.GetInt("tapped")] == 0) 
		{
		Color temp = renderer.material.color;
		temp.a = 0.6f;
		renderer.material.color =temp;
			GetComponent<Animator>().Play("Buy");
		}
	
		else if(shop [PlayerPrefs.GetInt("tapped")] == 1) 
		{
			renderer.material.color = Color.white;
			gcheck.GetComponent<Image>().color = Color.white;
			dcheck.GetComponent<Image>().color = Color.white;
					buywin.renderer.material.color = Color.white;
			
	
			
			GetComponent<Animator>().Play("Buy");

			// A purchase needs both balances to cover both costs. For example, item 4 costs 30 and
			// 1; with balances of 40 and 1 they become 10 and 0, both costs are zeroed and the
			// item moves to state 2.
			if(fl == true)
			{
			
			

				if(PlayerPrefs.GetInt ("Gmoney")>= gcost[PlayerPrefs.GetInt("tapped")]) 

				{
					if(PlayerPrefs.GetInt ("Dmoney")>= dcost[PlayerPrefs.GetInt("tapped")]) 
					{
						PlayerPrefs.SetInt ("Gmoney" , PlayerPrefs.GetInt ("Gmoney") - gcost[PlayerPrefs.GetInt("tapped")]);
						PlayerPrefs.SetInt ("Dmoney" , PlayerPrefs.GetInt ("Dmoney") - dcost[PlayerPrefs.GetInt("tapped")]);
						
						// Costs are zeroed and saved once the item is owned; states 2 and 3 repeat
						// this every step.
						gcost[PlayerPrefs.GetInt("tapped")] = 0;
						dcost[PlayerPrefs.GetInt("tapped")] = 0;
						PlayerPrefsX.SetIntArray("Gcost", gcost);
			            PlayerPrefsX.SetIntArray("Dcost", dcost);
						if(PlayerPrefs.GetInt("Sound") == 1)
						{
							audio.clip = bought;
							audio.Play();
						}
			 	 shop[PlayerPrefs.GetInt("tapped")] = 2;
				 PlayerPrefsX.SetIntArray("Shop", shop);
					}
				}


			else  if(PlayerPrefs.GetInt ("Gmoney") < gcost[PlayerPrefs.GetInt("tapped")] || PlayerPrefs.GetInt ("Dmoney") < dcost[PlayerPrefs.GetInt("tapped")]) 
				{

					// Plays the not-enough sound when sound is on and starts the window's animate
					// bool.
					if(PlayerPrefs.GetInt("Sound") == 1)
					{	audio.clip = notenough;
						audio.Play();
					}
					notenoughwin.GetComponent<Animator>().SetBool("animate" , true);
				}





					// Clearing the click flag here means each click is handled at most once in
					// state 1.
					fl = false;
						}

			





		}
		else if(shop [PlayerPrefs.GetInt("tapped")] == 2) 
		{
			renderer.material.color = Color.white;

			GetComponent<Animator>().Play("USE");
			gcheck.GetComponent<Image>().color = alph;
			dcheck.GetComponent<Image>().color = alph;

			gcost[PlayerPrefs.GetInt("tapped")] = 0;
			dcost[PlayerPrefs.GetInt("tapped")] = 0;
			PlayerPrefsX.SetIntArray("Gcost", gcost);
			PlayerPrefsX.SetIntArray("Dcost", dcost);
			buywin.renderer.material.color = Color.white;

				
			// Items 1 to 15 set UseTrail to their index, and items 16 to 28 set UseSkin to index
			// minus 15 (item 18 gives 3). Within that range the previous state-3 item drops back
			// to 2, so one item per range stays equipped.
			if(fl == true)
			{
				if(PlayerPrefs.GetInt("Sound") == 1)
				{	audio.clip = used;
					audio.Play();
				}
				
	
				if(PlayerPrefs.GetInt("tapped") <= 15){
					PlayerPrefs.SetInt("UseTrail" , PlayerPrefs.GetInt("tapped"));
					shop[PlayerPrefs.GetInt("tapped")] = 3;
					for(int i = 1; i <= 15; i ++)
					{
						if(shop[i] == 3 && i != PlayerPrefs.GetInt("tapped"))
						{
							shop[i] = 2;
					PlayerPrefsX.SetIntArray("Shop", shop);
						}
					}

				}
				else if(PlayerPrefs.GetInt("tapped") > 15 && PlayerPrefs.GetInt("tapped") <= 28)
				{
					PlayerPrefs.SetInt("UseSkin" , (PlayerPrefs.GetInt("tapped") - 15));
										shop[PlayerPrefs.GetInt("tapped")] = 3;

					for(int i = 16; i <= 28; i ++)
					{
						if(shop[i] == 3 && i != PlayerPrefs.GetInt("tapped"))
						{
							shop[i] = 2;
							PlayerPrefsX.SetIntArray("Shop", shop);
						}
					}
				
				}

			 			 // Saves again so the new state 3 persists even when no other item was
			 			 // demoted.
			 			 PlayerPrefsX.SetIntArray("Shop", shop);


			fl = false;
			}




		}
		else if(shop [PlayerPrefs.GetInt("tapped")] == 3) 
		{
			gcost[PlayerPrefs.GetInt("tapped")] = 0;
			dcost[PlayerPrefs.GetInt("tapped")] = 0;
			PlayerPrefsX.SetIntArray("Gcost", gcost);
			PlayerPrefsX.SetIntArray("Dcost", dcost);
			 buywin.renderer.material.color = alph;
			gcheck.GetComponent<Image>().color = alph;
			dcheck.GetComponent<Image>().color = alph;
			GetComponent<Animator>().Play("USE");

			renderer.material.color = alph;
		}	
	}	
}
