/*
 * Spawns a fixed group of ten enemies when an object named exactly "AdvancedPlayerMobile" enters
 * the trigger. Each prefab appears at the position and rotation of its paired transform, enemyNObj
 * at enemyN.
 */
using UnityEngine;

public class GenerateEnemiesInGroups : MonoBehaviour {

	public Transform enemy1;
	public Transform enemy2;
	public Transform enemy3;
	public Transform enemy4;
	public Transform enemy5;
	public Transform enemy6;
	public Transform enemy7;
	public Transform enemy8;
	public Transform enemy9;
	public Transform enemy10;

	public GameObject enemy1Obj;
	public GameObject enemy2Obj;
	public GameObject enemy3Obj;
	public GameObject enemy4Obj;
	public GameObject enemy5Obj;
	public GameObject enemy6Obj;
	public GameObject enemy7Obj;
	public GameObject enemy8Obj;
	public GameObject enemy9Obj;
	public GameObject enemy10Obj;


	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "AdvancedPlayerMobile")
		{
			Instantiate (enemy1Obj,enemy1.position,enemy1.rotation);
			Instantiate (enemy2Obj,enemy2.position,enemy2.rotation);
			Instantiate (enemy3Obj,enemy3.position,enemy3.rotation);
			Instantiate (enemy4Obj,enemy4.position,enemy4.rotation);
			Instantiate (enemy5Obj,enemy5.position,enemy5.rotation);
			Instantiate (enemy6Obj,enemy6.position,enemy6.rotation);
			Instantiate (enemy7Obj,enemy7.position,enemy7.rotation);
			Instantiate (enemy8Obj,enemy8.position,enemy8.rotation);
			Instantiate (enemy9Obj,enemy9.position,enemy9.rotation);
			Instantiate (enemy10Obj,enemy10.position,enemy10.rotation);

			// Deactivating the trigger object stops further OnTriggerEnter calls, so the group
			// spawns once unless something re-enables it.
			gameObject.SetActive(false);
		}
		
	}
}
