using UnityEngine;

public class MultiplayerModeDetector : MonoBehaviour {

	public static bool multiplayerMode;

	void Awake () {

		// Set in Awake and cleared in OnDestroy, so the flag holds only while this level is loaded.
		multiplayerMode = true;
	
	}

	void OnDestroy () {

		multiplayerMode = false;

	}
	

}
