using UnityEngine;

public class EnemyLookAtPlayer : MonoBehaviour {

	public Transform player;


	// Use this for initialization
	void Start () {

		// An object named "AdvancedPlayerMobile" must exist in the scene when this starts.
		player = GameObject.Find ("AdvancedPlayerMobile").transform;
	
	}
	
	// Update is called once per frame
	void Update () {

		float enemyDistance = Vector3.Distance (player.position, this.transform.position);
		// The enemy only turns toward the player within 20 units.
		if (enemyDistance <= 20f) {
			this.transform.LookAt (player);
		}
	}
}
