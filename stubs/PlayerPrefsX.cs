// Stand-in for PlayerPrefsX, a community helper that no registry serves: int arrays and Vector3
// kept as text in PlayerPrefs. A key never saved reads as 100 zeros, the largest array the scripts index.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX {
	public static int[] GetIntArray(string key) {
		string s = PlayerPrefs.GetString(key);
		if (s == null) return new int[100];
		return s.Length == 0 ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
	}

	public static bool SetIntArray(string key, int[] intArray) {
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	public static Vector3 GetVector3(string key) {
		string s = PlayerPrefs.GetString(key);
		if (s == null) return new Vector3(0, 0, 0);
		float[] f = s.Split(',').Select(float.Parse).ToArray();
		return new Vector3(f[0], f[1], f[2]);
	}
}
