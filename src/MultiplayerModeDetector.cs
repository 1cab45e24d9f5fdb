using UnityEngine;

public class MultiplayerModeDetector : MonoBehaviour {

	public static bool multiplayerMode;

	void Awake () {

		// Set in Awake and never cleared here, so the flag stays true once this loads.
		multiplayerMode = true;
	
	}
	

}
