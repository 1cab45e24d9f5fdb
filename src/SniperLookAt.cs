using UnityEngine;

    public class SniperLookAt : MonoBehaviour {

    public Transform player;

    // Update is called once per frame
    void Update () {
        // Looked up by name every frame; while no object has this exact name, it keeps its facing.
        if (GameObject.Find("AdvancedPlayerMobile") == null)
            return;
        player = GameObject.Find("AdvancedPlayerMobile").transform;
        transform.LookAt(player);
        
    }
}
