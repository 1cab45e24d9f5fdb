/*
 * Spawns three enemy prefabs, each at its own transform's position and rotation, whenever a
 * Player-tagged collider enters this trigger; when one leaves, the trigger object is deactivated,
 * so it stops spawning while inactive.
 */
using UnityEngine;

public class PartOneInstantiate : MonoBehaviour {

public Transform enemy1Position;
	public Transform enemy2Position;
	public Transform enemy3Position;

public GameObject enemy1Prefab;

	public GameObject enemy2Prefab;
	public GameObject enemy3Prefab;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {

			InstantiateEnemies ();
		}

	}

	public void InstantiateEnemies ()
	{

		Instantiate (enemy1Prefab,enemy1Position.position,enemy1Position.rotation);

		Instantiate (enemy2Prefab,enemy2Position.position,enemy2Position.rotation);

		Instantiate (enemy3Prefab,enemy3Position.position,enemy3Position.rotation);
	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player") {

			this.gameObject.SetActive (false);

		}
	}
}
