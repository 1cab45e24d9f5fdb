/*
 * Destroys any object tagged PistolBullet that enters this trigger, logging its name first; Start
 * copies this object's position into size.
 */
using UnityEngine;

public class DetectTrigger : MonoBehaviour
{

    public Vector3 size;

    void Start()
    {
        size = gameObject.GetComponent<Transform>().position;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.CompareTag("PistolBullet"))
        {
            print(col.gameObject.name);
            Destroy(col.gameObject);
        }
    }
}
