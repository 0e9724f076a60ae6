	/*
	 * Handles the end of a level when the path point reaches this finish. It plays the hit
	 * animation, opens LevelEndWindowScript with win 2, saves any collected gold or diamonds, and
	 * records the level in the saved progress array for its world or bonus set. The trigger only
	 * raises flags and FixedUpdate does the saving, so every save happens on a physics step after
	 * the hit. Progress arrays get 2 for a finished level.
	 */
	using UnityEngine;
	
	public class FinishPointScript : MonoBehaviour {
		
		public bool fl = false;
		public bool fll = false;
		public Animator anim;
		float t;
		public bool flDiamond;
		public bool flGold;
		public int intDiamond;
		public int intGold;
		public int[] arr;
		public int[] arrW21;
		public int[] arrW22;
		public int[] bonusAr;
		public int[] arrW31;
		int passedlvls = 0;
		int passedlvlsW21 = 0;
		int passedlvlsW22 = 0;
		int passedlvlsW31 = 0;
		public GameObject EndWindow;
		public GameObject PlayButton;
		public PlayButtonScript _playButt;
		bool moneyfl = false;
		public LevelEndWindowScript _window;
		public int[] coef;
		public AudioClip audos;
		
		void Start() {
			transform.position += new Vector3(0, 0, 0.02f);
			coef = PlayerPrefsX.GetIntArray ("CoefD");
			PlayButton = GameObject.Find ("PlayButton");
			_playButt = PlayButton.GetComponent <PlayButtonScript>();
			arr = PlayerPrefsX.GetIntArray ("World1");
			arrW21 = PlayerPrefsX.GetIntArray ("World21");
			arrW22 = PlayerPrefsX.GetIntArray ("World22");
			arrW31 = PlayerPrefsX.GetIntArray ("World31");
			bonusAr = PlayerPrefsX.GetIntArray ("Bonus");
			passedlvls = PlayerPrefs.GetInt ("LevelsPassed");
			passedlvlsW21 = PlayerPrefs.GetInt ("LevelsPassedW21");
			passedlvlsW22 = PlayerPrefs.GetInt ("LevelsPassedW22");
			passedlvlsW31 = PlayerPrefs.GetInt ("LevelsPassedW31");
			anim = GetComponent<Animator>();
			EndWindow = GameObject.Find ("LevelEndWindow");
			_window = EndWindow.GetComponent <LevelEndWindowScript>();
		}
		
		void OnTriggerEnter2D (Collider2D col) {
			if(col.gameObject.tag == "PathPoint") {
				if(PlayerPrefs.GetInt("Sound") == 1) {
					audio.clip = audos;
					audio.Play();
				}
				// Each flag feeds a later step: GB is cleared 0.2 seconds after t resets, moneyfl
				// and fll drive the saves in FixedUpdate, and appear and win make the end window
				// and ExcellentScript show.
				anim.SetBool ("GB", true);
				fl = true;
				moneyfl = true;
				_window.fll = true;
				_window.appear = true;
				_window.win = 2;
				fll = true;
				t = 0f;
			}
			if(col.gameObject.tag == "Point") {
				// A Point hitting the finish flags PlayButtonScript instead.
				_playButt.fll = true;
			}
		}
		
		void FixedUpdate () {
			// moneyfl is cleared only by a handled gold or diamond flag, so a pickup flag raised
			// later is still saved while it stays set; when both are set, both are saved in the
			// same step.
			if (moneyfl == true) {
				if (flGold == true) {
					PlayerPrefs.SetInt ("Gmoney", intGold);
					flGold = false;
					moneyfl = false;
				}
				if (flDiamond == true) {
					PlayerPrefs.SetInt ("Dmoney", intDiamond);
					// Zeroing the bonus scene's CoefD entry keeps its diamond hidden by
					// DmoneyLevelsScript on later loads.
					if(Application.loadedLevelName == "bonus1") {
						print ("zashli kuda nado");
						coef[1] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus2") {
						coef[2] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus3") {
						coef[3] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus4") {
						coef[4] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus5") {
						coef[5] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus6") {
						coef[6] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus9") {
						coef[9] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus10") {
						coef[10] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					else if(Application.loadedLevelName == "bonus11") {
						coef[11] = 0;
						PlayerPrefsX.SetIntArray ("CoefD", coef);
					}
					flDiamond = false;
					moneyfl = false;
				}
			}
			print (Application.loadedLevel);
			// Inside FixedUpdate, Time.deltaTime gives the fixed step length, so t counts seconds
			// since the hit.
			t += Time.deltaTime * 1f;
			// fll is cleared only in a branch that saves, so if nothing is saved the checks repeat
			// every step while fll stays set.
			if(this.fll) {
				Time.timeScale = 1.0f;
				if(Application.loadedLevel < 30) {
						// Counts a level only if it is the next one or beyond: with 4 passed,
						// finishing level 5 saves World1[5] = 2 and a count of 5, while replaying
						// level 3 changes nothing.
						if (PlayerPrefs.GetInt ("LevelsPassed")+1 <= Application.loadedLevel) {
							arr [Application.loadedLevel] = 2;
							passedlvls++;
							PlayerPrefs.SetInt ("LevelsPassed", passedlvls);
							PlayerPrefsX.SetIntArray ("World1", arr);
							this.fll = false;
						}
				}
				else if(Application.loadedLevel >= 31 && Application.loadedLevel < 40) {
					// World21 uses index level - 30: level 33 writes entry 3 when its stored count
					// is at most 3.
					if(PlayerPrefs.GetInt("LevelsPassedW21") <= Application.loadedLevel - 30) {
						print ("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA BLYA");
						arrW21[Application.loadedLevel - 30] = 2;
						passedlvlsW21++;
						PlayerPrefs.SetInt("LevelsPassedW21", passedlvlsW21);
						PlayerPrefsX.SetIntArray("World21", arrW21);
						if(arrW21[Application.loadedLevel - 30] == 2) {
							this.fll = false;
						}
					}
				}
				else if(Application.loadedLevel == 30) {
					// Level 30 always counts, and also sets World21 entry 1 to 1 unless it is
					// already 2, saving 0 as that world's passed count.
					arr[30] = 2;
					PlayerPrefsX.SetIntArray ("World1", arr);
					passedlvls++;
					PlayerPrefs.SetInt ("LevelsPassed", passedlvls);
					if(arrW21[1] != 2) {
						arrW21[1] = 1;
						passedlvlsW21++;
						PlayerPrefs.SetInt("LevelsPassedW21", 0);
						PlayerPrefsX.SetIntArray("World21", arrW21);
					}
					this.fll = false;
				}
				else if(Application.loadedLevel >= 40 && Application.loadedLevel < 60) {
					// World22 uses index level - 40 for levels 40 to 59.
					if(PlayerPrefs.GetInt("LevelsPassedW22") <= Application.loadedLevel - 40) {
						arrW22[Application.loadedLevel - 40] = 2;
						passedlvlsW22++;
						PlayerPrefs.SetInt("LevelsPassedW22", passedlvlsW22);
						PlayerPrefsX.SetIntArray("World22", arrW22);
						if(arrW22[Application.loadedLevel - 40] == 2) {
							this.fll = false;
						}
					}
				}
				else if(Application.loadedLevel > 60 && Application.loadedLevel <= 84) {
					// World31 uses index level - 60, so level 84 needs at least 25 entries; level
					// 60 has its own branch below because this one starts above 60.
					if(PlayerPrefs.GetInt("LevelsPassedW31") <= Application.loadedLevel - 60) {
						arrW31[Application.loadedLevel - 60] = 2;
						passedlvlsW31++;
						PlayerPrefs.SetInt("LevelsPassedW31", passedlvlsW31);
						PlayerPrefsX.SetIntArray("World31", arrW31);
						if(arrW31[Application.loadedLevel - 60] == 2) {
							this.fll = false;
						}
					}
				}
				else if(Application.loadedLevel == 60) {
					// Level 60 marks World31 entry 1 as 2 and entry 2 as 1, and sets the passed
					// count to 1.
					arrW31[1] = 2;
					arrW31[2] = 1;
					PlayerPrefs.SetInt ("LevelsPassedW31", 1);
					PlayerPrefsX.SetIntArray("World31", arrW31);
					this.fll = false;
				}
				// Bonus scenes are matched by name and write 2 into the same-numbered Bonus entry,
				// so the array needs 12 entries for bonus11.
				if(Application.loadedLevelName == "bonus1") {
					print (";askjdflakjsdhflakjLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLL");
					bonusAr[1] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus2") {
					bonusAr[2] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus3") {
					bonusAr[3] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus4") {
					bonusAr[4] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus5") {
					bonusAr[5] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus6") {
					print (";askjdflakjsdhflakjLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLLL");
					bonusAr[6] =  2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus7") {
					bonusAr[7] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus8") {
					bonusAr[8] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus9") {
					bonusAr[9] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus10") {
					bonusAr[10] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
				else if(Application.loadedLevelName == "bonus11") {
					bonusAr[11] = 2;
					PlayerPrefsX.SetIntArray("Bonus", bonusAr);
				}
			}
			if(t >= 0.2f) {
				anim.SetBool ("GB", false);
			}
			// Clears the NeedToLearnLvl1 flag once any level is finished.
			if (fl == true && PlayerPrefs.GetInt ("NeedToLearnLvl1") == 1) {
				PlayerPrefs.SetInt ("NeedToLearnLvl1", 0);
			}
		}
	}
