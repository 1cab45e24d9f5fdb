/*
 * Logs the position and name of any Player-tagged collider entering this trigger, plus the sum of
 * both world positions; nothing else is stored or changed.
 */
using UnityEngine;

public class DetectSupportingPlayer : MonoBehaviour {

    public Vector3 otherSupportingPlayerPosition;

    void OnTriggerEnter(Collider col)
    {
        
        if(col.gameObject.tag == "Player")
        {
            Debug.Log("This is Position"+col.gameObject.transform.position);
            Debug.Log("This is "+col.gameObject.name);
            Vector3 combinedPosition = this.gameObject.transform.position + col.gameObject.transform.position;
            Debug.Log("The distance between objects is :- " + combinedPosition);
        }
    }
}
