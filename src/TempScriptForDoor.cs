/*
 * Hides the door object when a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class TempScriptForDoor : MonoBehaviour {

    public GameObject door;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            door.SetActive(false);
        }
    }
}
