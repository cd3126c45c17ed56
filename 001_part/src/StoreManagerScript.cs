using UnityEngine;

public class StoreManagerScript : MonoBehaviour {
	public static string[] GooglePrice = new string[15];
	public static int isInApp;
	public static bool isInterestialAds, isRemoveAds, isUnlimited_energy, isOnceUpdateValue, isOnceUpdateModeValue;
}
