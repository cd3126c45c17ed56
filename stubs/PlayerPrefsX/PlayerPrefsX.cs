// Stand-in for PlayerPrefsX (ArrayPrefs2): built on PlayerPrefs under the same keys,
// bools as 0/1 ints and arrays as one string under the key itself.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }
	public static bool SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); return true; }

	public static bool SetIntArray(string key, int[] intArray) { PlayerPrefs.SetString(key, string.Join(",", intArray)); return true; }
	public static int[] GetIntArray(string key) { return Items(key).Select(int.Parse).ToArray(); }

	public static bool SetBoolArray(string key, bool[] boolArray) { return SetIntArray(key, boolArray.Select(b => b ? 1 : 0).ToArray()); }
	public static bool[] GetBoolArray(string key) { return GetIntArray(key).Select(i => i == 1).ToArray(); }

	static string[] Items(string key)
	{
		var s = PlayerPrefs.GetString(key);
		return s == "" ? new string[0] : s.Split(',');
	}
}
