using UnityEngine;

public class PlayerSpawnPosChanger : MonoBehaviour 
{
	// Public Variables
	public GameObject playerSpawner;			// Drag WholeSpawners GameObject
	public Transform playerSpawnerPos;			// Drag Position Of First Drone

	/// <summary>
	/// Only the object named AdvancedPlayerMobile counts. The trigger disables itself, so the
	/// spawner moves once.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		// On Player Collision
		if(col.gameObject.name == "AdvancedPlayerMobile")
		{
			// Change Current Player Respawn Position
			playerSpawner.transform.position = playerSpawnerPos.transform.position;
			// De-Activate Object
			gameObject.SetActive(false);
		}
	}
}
