using UnityEngine;

    public class SniperLookAt : MonoBehaviour {

    public Transform player;

    // Update is called once per frame
    void Update () {
        // Looked up by name every frame; while no object has this exact name, it keeps its facing.
        GameObject mainPlayer = GameObject.Find("AdvancedPlayerMobile");
        if (mainPlayer == null)
            return;
        player = mainPlayer.transform;
        transform.LookAt(player);
        
    }
}
