using UnityEngine;

public class GoogleIABEventListener : MonoBehaviour {
	public static bool isTransactionAlreadyDone;
}
