/*
 * Keeps the saved "World22" array in step with "LevelsPassedW22". Start resets the time scale. On
 * the first visit it stores a zero count, 25 zero slots and a visited flag. Update then rebuilds
 * and saves the array every frame.
 */
using UnityEngine;

public class World22Init : MonoBehaviour
{
    int[] arr = new int[25];
	void Start()
    {
        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("WasHereW22") == 0)
        {
            PlayerPrefs.SetInt("LevelsPassedW22", 0);
            for(int i = 0; i <= 24; i++)
            {
                arr[i] = 0;
            }
            PlayerPrefsX.SetIntArray("World22", arr);
            PlayerPrefs.SetInt("WasHereW22", 1);
        }
	}
	
	void Update ()
    {
        if (PlayerPrefs.GetInt("LevelsPassedW22") == 0)
        {
            arr[1] = 0;

        }
        else if (PlayerPrefs.GetInt("LevelsPassedW22") == 1)
        {
            arr[1] = 1;
        }
        else if (PlayerPrefs.GetInt("LevelsPassedW22") > 1)
        {
            // Example: with 3 passed, slots 0 to 3 end up 2 and slot 4 ends up 1.
            arr[PlayerPrefs.GetInt("LevelsPassedW22") + 1] = 1;
        }

        if (PlayerPrefs.GetInt("LevelsPassedW22") >= 1)
        {
            for(int i = 0; i <= PlayerPrefs.GetInt("LevelsPassedW22"); i++)
            {
                arr[i] = 2;
            }
        }
        // This runs for every count, so with 0 passed slot 1 still becomes 1. The count must stay
        // at most 23 for the index to fit the 25 slots.
        arr[PlayerPrefs.GetInt("LevelsPassedW22") + 1] = 1;
        PlayerPrefsX.SetIntArray("World22", arr);
        
	}
}
