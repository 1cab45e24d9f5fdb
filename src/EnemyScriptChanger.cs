/*
 * At start, enables exactly one look-at behaviour: EnemyLookAt, which scans for any Player, in
 * multiplayer, or EnemyLookAtPlayer, which follows one named player, otherwise.
 */
using UnityEngine;

public class EnemyScriptChanger : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (MultiplayerModeDetector.multiplayerMode) {

			this.GetComponent<EnemyLookAtPlayer> ().enabled = false;

			this.GetComponent<EnemyLookAt> ().enabled = true;

		}

		if (MultiplayerModeDetector.multiplayerMode !=true) {

			this.GetComponent<EnemyLookAt> ().enabled = false;

			this.GetComponent<EnemyLookAtPlayer> ().enabled = true;

		}




	
	}
	

}
