using UnityEngine;

    public class SniperLookAt : MonoBehaviour {

    public Transform player;

    // Update is called once per frame
    void Update () {
        // Looked up by name every frame; an object with this exact name must exist.
        player = GameObject.Find("AdvancedPlayerMobile").transform;
        transform.LookAt(player);
        
    }
}
