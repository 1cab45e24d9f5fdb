using UnityEngine;
using System.Collections.Generic;

public class GenerateEnemyGroups : MonoBehaviour {

	[Header("Add Enemy Objects Here")]
	[Tooltip("NOTE : Enemy object list will be same as spawn pos list")]
	public List<GameObject> listOfEnemies = new List<GameObject>();
	[Tooltip("NOTE : Spawn pos list will be same as object list")]
	[Header("Add Enemy Spawn Pos Here")]
	public List<Transform> listOfSpawnPos = new List<Transform>();

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Each enemy spawns at its own spawn pos, with identity rotation, on every player entry.
			for (int i = 0; i < listOfEnemies.Count; i++)
				Instantiate (listOfEnemies[i],listOfSpawnPos[i].position,Quaternion.identity);
		}
	}
}
