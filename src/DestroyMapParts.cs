/*
 * Destroys mapPart two seconds after an object named AdvancedPlayerMobile enters this trigger.
 */
using UnityEngine;

public class DestroyMapParts : MonoBehaviour {
    [Header("Add Map Part Here For Delete During Runtime")]
    public GameObject mapPart;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "AdvancedPlayerMobile")
            Destroy(mapPart,2);
    }
}
