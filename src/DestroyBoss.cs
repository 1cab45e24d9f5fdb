/*
 * Reads the boss's child vp_DamageHandler each frame. At zero health it sets bossIsDead, hides the
 * AI object, disables the attack scripts, plays the dying animation and schedules destruction
 * after destroyTime seconds. On destruction, bossIsDead decides whether the mission bonus spawns
 * and the kill and boss coins are added.
 */
using UnityEngine;

public class DestroyBoss : MonoBehaviour {
	
	public string SendDestroyMessage = "Enemy Destroyed";
	public float aiCurrentHealth;
	public GameObject AI;
	[Range(0,30)]
	public float destroyTime;
	
	vp_FPPlayerEventHandler messenger;
	public Transform missionCompleteBonusPos;
	public GameObject missionCompleteBonusObj;
	public static bool bossIsDead;
	
	// Use this for initialization
	public static DestroyBoss instance = null;
	void Start () {
		
		instance = this;
		// bossIsDead is static and outlives this object, so Start clears any value left from an
		// earlier boss.
		bossIsDead = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		aiCurrentHealth = gameObject.GetComponentInChildren<vp_DamageHandler>().CurrentHealth;
		
		if(aiCurrentHealth <= 0) {
			bossIsDead = true;
			AI.SetActive(false);
			gameObject.GetComponent<BossForwardDamage>().enabled = false;
			gameObject.GetComponent<SendDamageToSupportingPlayer>().enabled = false;
			gameObject.GetComponent<Animation>().Play("Terr_Dying");
			Destroy(gameObject, destroyTime);
		}
		
		
	}
	
	private void OnDestroy() {
		
		if(bossIsDead == true) {
			Instantiate(missionCompleteBonusObj, missionCompleteBonusPos.position, missionCompleteBonusPos.rotation);
			GLOBALS.killedEnemyCounter += 1;
			GLOBALS.killedEnemyCoins += GLOBALS.killedBossCoins;
			Debug.Log("Enemy Counter : " + GLOBALS.killedEnemyCounter);
			Debug.Log("Killed Eney Coins : " + GLOBALS.killedEnemyCoins);
		}
		
		
	}
	
	
	
}
