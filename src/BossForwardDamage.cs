/*
 * Lets the boss shoot at the player. Each Update, SendDamageToPlayer counts frames, and once
 * GLOBALS.isPlayerDie is false and the counter reaches delayBetweenFire, it casts one forward ray
 * from spawnPoint. If the ray's hit has a parent tagged Player, the boss plays the fire clip,
 * spawns the flash and hit effects, and damages that parent through its vp_DamageHandler. Each hit
 * also starts PlayFollowMeSound.
 */
using UnityEngine;
using System.Collections;

public class BossForwardDamage : MonoBehaviour {

	public static BossForwardDamage instance;
	public float maxDistance = 2.2f;
	public LayerMask mask;


	public AudioClip followMeSoundClip;
	AudioSource audio;
	public AudioClip fireClip;
	private int followMeSoundCounter;
	private int followMeSoundTargetForPlay;
	private bool isFollowMeSoundAlreadyPlayed = false;

	public Transform spawnPoint;
	public GameObject muzzleFlash;
	public Transform muzzleFlashTransform;
	public int delayBetweenFire;
	private int fireCounter;
	public GameObject launcherHitParticle;

	vp_DamageHandler damg;
	public float timer;
	public float damage;
	GameObject ufpsPlayer;


	// Use this for initialization
	void Start () {
		
		instance = this;
		audio = GetComponent<AudioSource>();
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		SendDamageToPlayer();
		
	}
	private void SendDamageToPlayer() {
		
		// The count is in frames: with delayBetweenFire 3, frames one to three raise it to 3, and
		// the fourth casts and resets it, whether or not the ray hits.
		if(fireCounter >= delayBetweenFire && GLOBALS.isPlayerDie != true) {
			RaycastHit hit;
			if(Physics.Raycast(spawnPoint.position, spawnPoint.transform.forward, out hit,maxDistance, mask)) {
				
				
				ufpsPlayer = hit.transform.parent.gameObject;
				
				if(ufpsPlayer.tag == "Player") {
					
					if(ufpsPlayer.name == "AdvancedPlayerMobile") {
						GameManager.instance.EnablePainImage();
					}
					
					
					StartCoroutine("PlayFollowMeSound");
					
					audio.PlayOneShot(fireClip);
					Instantiate(muzzleFlash, muzzleFlashTransform.position,Quaternion.identity);
					Instantiate(launcherHitParticle, hit.transform.position,Quaternion.identity);
					
					damg = ufpsPlayer.GetComponent<vp_DamageHandler>();
					damg.Damage(damage);
					timer = Time.time + 1;
					
					print ("Enemy is damaging app the players");
					
				}
				
				
			}
			
			fireCounter = 0;
			
		} else {
			fireCounter += 1;
		}
	}
	
	private IEnumerator PlayFollowMeSound() {
		yield return new WaitForSeconds(1);
		if(followMeSoundCounter == followMeSoundTargetForPlay) {
			if(!audio.isPlaying && isFollowMeSoundAlreadyPlayed == false) {
				audio.PlayOneShot(followMeSoundClip, 1);
				isFollowMeSoundAlreadyPlayed = true;
				followMeSoundCounter = 0;
				// Int Random.Range excludes the maximum, so the target is 5 to 9. With 7, later
				// hits count up to 7, and the eighth then plays the clip.
				followMeSoundTargetForPlay = Random.Range(5, 10);
			}
		}else {
			followMeSoundCounter += 1;
			isFollowMeSoundAlreadyPlayed = false;
		}
	}



}
