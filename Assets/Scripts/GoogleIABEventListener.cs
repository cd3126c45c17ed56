/*
 * Subscribes to the Prime31 Google billing purchase-failed event while enabled, logs each failure
 * and sets the shared static flag on an already-owned response.
 */
using UnityEngine;
using Prime31;

public class GoogleIABEventListener : MonoBehaviour {
	public static bool isTransactionAlreadyDone;

	void OnEnable () {
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	}

	void OnDisable () {
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}

	void purchaseFailedEvent (string error, int response) {
		Debug.Log ("purchaseFailedEvent: " + error);
		// 7: BILLING_RESPONSE_RESULT_ITEM_ALREADY_OWNED
		if (response == 7) {
			isTransactionAlreadyDone = true;
		}
	}
}
