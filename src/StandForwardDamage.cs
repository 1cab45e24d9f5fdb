/*
 * Drives an enemy's shooting from Update with frame counters. After delayBetweenFire frames, it
 * raycasts forward from spawnPoint. If the hit collider's parent is tagged Player, it plays the
 * fire sound and muzzle flash, shows the pain image for AdvancedPlayerMobile and applies damage.
 * Every shot attempt counts toward reloadTarget. Reaching it plays the reload animation and blocks
 * firing until ChangeCurrentEnemyState runs three seconds later. A delayed coroutine occasionally
 * plays followMeSoundClip.
 */
using UnityEngine;
using System.Collections;

public class StandForwardDamage : MonoBehaviour
{
    public static StandForwardDamage instance;
    public LayerMask mask;
    public float maxDistance = 2.2f;
    public AudioClip followMeSoundClip;
    AudioSource audio;
    public AudioClip fireClip;
    int followMeSoundCounter;
    int followMeSoundTargetForPlay;
    bool isFollowMeSoundAlreadyPlayed;

    public Transform spawnPoint;
    public GameObject muzzleFlash;
    public Transform muzzleFlashTransform;
    public int delayBetweenFire;
    int fireCounter;
    int reloadCounter;
    public int reloadTarget;
    public bool enemyIsFiring;
    int tempCounter;

    vp_DamageHandler damg;
    public float timer;
    public float damage;
    GameObject ufpsPlayer;

    void Start()
    {
        instance = this;
        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        SendDamageToPlayer();
    }

    private void SendDamageToPlayer()
    {
        // Checked before firing, so the frame after reloadCounter reaches reloadTarget starts the
        // reload. Here enemyIsFiring means firing is blocked until the Invoke clears it.
        if (reloadCounter == reloadTarget)
        {
            gameObject.GetComponent<Animation>().Play("Terr_Reloading");
            enemyIsFiring = true;
            Invoke("ChangeCurrentEnemyState", 3f);
            reloadCounter = 0;
        }
        else
        if (fireCounter >= delayBetweenFire && !enemyIsFiring && !GLOBALS.isPlayerDie)
        {
            RaycastHit hit;
            if (Physics.Raycast(spawnPoint.position, spawnPoint.transform.forward, out hit, maxDistance, mask))
            {
                ufpsPlayer = hit.transform.parent.gameObject;
                
                    if (ufpsPlayer.tag == "Player")
                    {
                        if (ufpsPlayer.name == "AdvancedPlayerMobile")
                        {
                            GameManager.instance.EnablePainImage();
                        }
                       
                        StartCoroutine("PlayFollowMeSound");
                        audio.PlayOneShot(fireClip);
                        Instantiate(muzzleFlash, muzzleFlashTransform.position, Quaternion.identity);
                        damg = ufpsPlayer.GetComponent<vp_DamageHandler>();
                        damg.Damage(damage);
                        timer = Time.time + 1f;
                    }
            }
            fireCounter = 0;
            reloadCounter++;
        }
        else
        {
            fireCounter++;
        }
    }

    public void ChangeCurrentEnemyState()
    {
        enemyIsFiring = false;
    }

    /// <summary>
    /// Waits one second, then either advances followMeSoundCounter or, on reaching the target,
    /// plays the clip. It plays only if the source is idle and the clip has not played before. The
    /// target starts at 0 and is then rerolled to 5 through 9.
    /// </summary>
    IEnumerator PlayFollowMeSound()
    {
        yield return new WaitForSeconds(1);

        if (followMeSoundCounter == followMeSoundTargetForPlay)
        {
            if (!audio.isPlaying && !isFollowMeSoundAlreadyPlayed)
            {
                audio.PlayOneShot(followMeSoundClip,1f);
                isFollowMeSoundAlreadyPlayed = true;
                followMeSoundCounter = 0;
                followMeSoundTargetForPlay = Random.Range(5,10);
            }
        }
        else
        {
            followMeSoundCounter++;
        }
    }

}
