/*
 * Builds the saved "World31" array, 30 slots, from "LevelsPassedW31" and unlocks slot 1 once
 * "LevelsPassedW22" reaches 21. Start stores a zero count and array on the first visit. It then
 * saves arr regardless, which leaves all zeros stored until the first Update runs. Update rebuilds
 * and saves every frame. Slot 0 is never written.
 */
using UnityEngine;

public class World31Init : MonoBehaviour
{
    int[] arr = new int[30];
    void Start()
    {
        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("LevelsPassedW22") < 21)
        {
            arr[1] = 0;
        }
        if (PlayerPrefs.GetInt("WasHereW31") == 0)
        {
            PlayerPrefs.SetInt("LevelsPassedW31", 0);
            for (int i = 1; i <= 24; i++)
            {
                arr[i] = 0;
            }
            PlayerPrefsX.SetIntArray("World31", arr);
            PlayerPrefs.SetInt("WasHereW31", 1);
        }
        PlayerPrefsX.SetIntArray("World31", arr);
        print("LevelsPassedW31 = " + PlayerPrefs.GetInt("LevelsPassedW31"));
    }

    void Update()
    {
        
        if (PlayerPrefs.GetInt("LevelsPassedW31") == 0)
        {
            arr[1] = 0;

        }
        else if (PlayerPrefs.GetInt("LevelsPassedW31") == 1)
        {
            arr[1] = 1;
        }
        else if (PlayerPrefs.GetInt("LevelsPassedW31") > 1 && PlayerPrefs.GetInt("LevelsPassedW31") < 24)
        {
            arr[PlayerPrefs.GetInt("LevelsPassedW31") + 1] = 1;
        }

        // Example: with 3 passed, slots 1 to 3 become 2 and slot 4 becomes 1. With 1 passed, the
        // loop is skipped, so slots 1 and 2 are both 1.
        if (PlayerPrefs.GetInt("LevelsPassedW31") > 1)
        {
            for (int i = 1; i <= PlayerPrefs.GetInt("LevelsPassedW31"); i++)
            {
                arr[i] = 2;
            }
        }

        if (PlayerPrefs.GetInt("LevelsPassedW31") >= 1 && PlayerPrefs.GetInt("LevelsPassedW31") < 24)
        {
            arr[PlayerPrefs.GetInt("LevelsPassedW31")+1] = 1;
        }
        
        // Finishing at least 21 stages of the earlier world opens slot 1 even when no stage here
        // is passed.
        if (PlayerPrefs.GetInt("LevelsPassedW22") >= 21)
        {
            if (arr[1] == 0)
                arr[1] = 1;
        }
        PlayerPrefsX.SetIntArray("World31", arr);
        
    }
}
