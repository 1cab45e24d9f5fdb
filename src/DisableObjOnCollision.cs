using UnityEngine;

public class DisableObjOnCollision : MonoBehaviour {


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision col)
    {
        // Any collision removes this whole object at the end of the frame.
        Destroy(gameObject);
    }
}
