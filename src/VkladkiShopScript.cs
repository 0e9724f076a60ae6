using UnityEngine;

public class VkladkiShopScript : MonoBehaviour {

	public bool[] isOn = new bool[4];

	/// <summary>
	/// Leaves only index num on; an out-of-range num turns all tabs off.
	/// </summary>
	public void SwitchOn (int num) {
		for(int i = 0; i < isOn.Length; i++) {
			isOn[i] = i == num;
		}
	}
}
