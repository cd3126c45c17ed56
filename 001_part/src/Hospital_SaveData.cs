using UnityEngine;

public class Hospital_SaveData : MonoBehaviour {
	public static bool isSaveDataOnServer;
	public static void login () {
	}
	public void LoadingBtn () {
	}
}
