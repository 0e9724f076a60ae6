/*
 * Loads scenes by name, or by build index shifted up one (0 loads 1).
 */
using UnityEngine;

public class ButtonControllerScript : MonoBehaviour {

	public void ChangeScene(int index)
	{
		Application.LoadLevel (index + 1);
	}

	public void ChangeScene(string index)
	{
		Application.LoadLevel (index);
	}
}
