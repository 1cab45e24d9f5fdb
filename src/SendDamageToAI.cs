/*
 * Supporting player's gunfire at enemies. Update advances a frame counter; when it reaches
 * delayBetweenFireSP a ray up to maxDistance is cast from damageSpawnPoint, and if the hit
 * collider's parent is tagged Enemy while the player is alive, it plays the fire clip, spawns a
 * muzzle flash and damages the parent's vp_DamageHandler.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SendDamageToAI : MonoBehaviour {


	public LayerMask mask;

    public Transform damageSpawnPoint;

    public float maxDistance = 40f;

    vp_DamageHandler damg;

	public float timer;

	public float damage;

	public GameObject enemyObject;

	public int delayBetweenFireSP;

	int fireCounter = 0;

	public GameObject muzzleFlash;
	public Transform muzzleFlashPosition;

	AudioSource audio;

	//**********Setting Fire Clip In SendDamageToAI Script
	public AudioClip fireClipSP;	

	// Use this for initialization
	void Start () {

		audio = this.GetComponent<AudioSource> ();

	}
	
	// Update is called once per frame
	void Update () {
		
		SendDamageToEnemy ();

	}

	public void SendDamageToEnemy ()
	{
		if (fireCounter >= delayBetweenFireSP) {

            RaycastHit hit;

            if (Physics.Raycast (damageSpawnPoint.position, damageSpawnPoint.forward, out hit, maxDistance, mask))
            {

				enemyObject = hit.transform.parent.gameObject;

                if (enemyObject.tag == "Enemy" && !GLOBALS.isPlayerDie)
					{
					//************Play AK-47 SOund**************
					audio.PlayOneShot(fireClipSP);

					Instantiate (muzzleFlash, muzzleFlashPosition.position, Quaternion.identity);

					damg = enemyObject.GetComponent<vp_DamageHandler>();
					damg.Damage(damage);

                    timer = Time.time + 1;

                }							
			}
			// Reset whether or not anything was hit or the player is dead, so the firing cadence
			// holds during death.
			fireCounter = 0;

		}else
		{
			fireCounter++;
		}

	}



}
