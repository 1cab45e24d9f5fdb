/*
 * When an object tagged Player enters, spawns spawnPrefab at spawnPos. When it leaves, this whole
 * GameObject is deactivated, so the trigger stops responding until it is reactivated.
 */
using UnityEngine;

public class TriggerManager : MonoBehaviour {
    public Transform spawnPos;
    public GameObject spawnPrefab;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Instantiate(spawnPrefab, spawnPos.position, spawnPos.rotation);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            gameObject.SetActive(false);
        }

    }

}
