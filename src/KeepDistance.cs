using UnityEngine;

public class KeepDistance : MonoBehaviour {
    public GameObject mainPlayer;
    public float distanceBetweenObjects;
    
    // Update is called once per frame
    void Update()
    {
       
        // The first Player-tagged object is looked up every frame; while there is none, nothing
        // moves.
        mainPlayer = GameObject.FindGameObjectWithTag("Player");
        if (mainPlayer == null)
            return;

        distanceBetweenObjects = Vector3.Distance(this.transform.position, mainPlayer.transform.position);

        // An exact float compare means the object is snapped almost every frame onto the 3-unit
        // sphere around the player. It keeps its direction from the player.
        if (distanceBetweenObjects != 3)
        {
            Debug.Log(distanceBetweenObjects);
            distanceBetweenObjects = 3f;
            this.transform.position = (this.transform.position - mainPlayer.transform.position).normalized * distanceBetweenObjects + mainPlayer.transform.position;
        }

    }
}
