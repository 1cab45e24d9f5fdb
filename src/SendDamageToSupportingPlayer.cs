/*
 * Every frame, counts up to delayBetweenFirerate, then casts a ray from spawnPoint along its
 * forward axis. The ray reaches up to maxDistance on the mask layers. If the hit collider's parent
 * is tagged Player, damageSP is applied through its vp_DamageHandler.
 */
using UnityEngine;

    public class SendDamageToSupportingPlayer : MonoBehaviour {

    public LayerMask mask;
    public Transform spawnPoint;
    vp_DamageHandler damgSP;
    public float maxDistance = 2.2f;

    public float timer;
    public float damageSP;
    GameObject supportingPlayer;
    public int delayBetweenFirerate;
    int fireCounter;

    // Use this for initialization
    void Start () {
    
    }
	
	// Update is called once per frame
	void Update () {
        DamageToSupportingPlayer();
	}

    void DamageToSupportingPlayer()
    {
        // A shot happens every delayBetweenFirerate + 1 frames, hit or miss; with 10, that is
        // every 11th frame.
        if (fireCounter >= delayBetweenFirerate)
        {
            RaycastHit hit;
            if (Physics.Raycast(spawnPoint.position, spawnPoint.forward, out hit, maxDistance,mask))
            {
                    supportingPlayer = hit.transform.parent.gameObject;
                    if (supportingPlayer.tag == "Player")
                    {
                        damgSP = supportingPlayer.GetComponent<vp_DamageHandler>();
                        damgSP.Damage(damageSP);
                    }
            }
            fireCounter = 0;
        }
        else
        {
            fireCounter++;
        }
    }
}
