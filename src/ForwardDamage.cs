/*
 * Enemy gunfire against the player, gated by a frame counter. Every frame Update advances the
 * counter; once it reaches delayBetweenFire and the player is alive, a ray is cast from
 * spawnPoint, and if the hit collider's parent is tagged Player the shot plays sound, spawns a
 * muzzle flash, damages that parent's vp_DamageHandler and starts the follow-me voice coroutine.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class ForwardDamage : MonoBehaviour {

	public static ForwardDamage instance;



public LayerMask mask;

		public AudioClip followMeSoundClip;
		private AudioSource audio;
		//---------------------Fire Clip---------------------
		public AudioClip fireClip;

		private int followMeSoundCounter;

		private int followMeSoundTargetForPlay;

		/// <summary>
		/// Only ever set true here, so the follow-me clip plays at most once per component.
		/// </summary>
		private bool isFollowMeSoundAlreadyPlayed;



	public Transform spawnPoint;

	public GameObject muzzleFlash;
	public Transform muzzleFlashTransform;

    public float maxDistance = 2.2f;
	public int delayBetweenFire;

	int fireCounter = 0;

	vp_DamageHandler damg;

	public float timer;
	public float damage;


    GameObject ufpsPlayer;

	// Use this for initialization
	void Start () {

		instance = this;

		audio = this.GetComponent<AudioSource> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		SendDamageToPlayer ();

	}

	void SendDamageToPlayer ()
	{
        if (fireCounter >= delayBetweenFire && !GLOBALS.isPlayerDie)
        {
            RaycastHit hit;

            if (Physics.Raycast(spawnPoint.position, spawnPoint.transform.forward, out hit, maxDistance, mask))
            {
                
                ufpsPlayer = hit.transform.parent.gameObject;

                if (ufpsPlayer.tag == "Player")

                {
                    if (ufpsPlayer.name == "AdvancedPlayerMobile")
                    {
                        GameManager.instance.EnablePainImage ();
                    }
                    

                    StartCoroutine("PlayFollowMeSound");

                    audio.PlayOneShot(fireClip);

                    Instantiate(muzzleFlash, muzzleFlashTransform.position, Quaternion.identity);

                    damg = ufpsPlayer.GetComponent<vp_DamageHandler>();
                    damg.Damage(damage);

                    timer = Time.time + 1;

                    print("Damage Successful");

                }
            }
            
            // Reset after every attempt, hit or miss: with delayBetweenFire 3 the counter goes 1,
            // 2, 3 and fires on every fourth frame.
            fireCounter = 0;
        }
        else
        {
            fireCounter++;
        }
	}

	IEnumerator PlayFollowMeSound() {

		yield return new WaitForSeconds (1f);

		// Both counters start at 0, so the first shot's coroutine plays the clip; afterwards calls
		// count up to a target of 5 to 9.
		if (followMeSoundCounter == followMeSoundTargetForPlay) {

			if (!audio.isPlaying && !isFollowMeSoundAlreadyPlayed) {

				audio.PlayOneShot (followMeSoundClip, 1f);

				isFollowMeSoundAlreadyPlayed = true;

				followMeSoundCounter = 0;

				followMeSoundTargetForPlay = Random.Range (5, 10);

			}


		} else {
			followMeSoundCounter++;
		}
	}
}
