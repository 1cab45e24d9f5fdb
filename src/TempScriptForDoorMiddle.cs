/*
 * On Player entry, one door is hidden, the other shown, and the spawner moves onto the marker's
 * position.
 */
using UnityEngine;

public class TempScriptForDoorMiddle : MonoBehaviour {

    public GameObject disableDoor;
    public GameObject enableDoor;
    public GameObject playerSpawner;
    public Transform playerSpawnerPos;

	void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            disableDoor.SetActive(false);
            enableDoor.SetActive(true);
            playerSpawner.transform.position = playerSpawnerPos.transform.position;
            // Logging both positions lets you check that the move matched.
            Debug.Log(playerSpawnerPos.position);
            Debug.Log(playerSpawner.transform.position);
        }
    }
}
