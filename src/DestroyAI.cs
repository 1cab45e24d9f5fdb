using UnityEngine;

public class DestroyAI : MonoBehaviour {
	
	public string SendDestroyMessage = "Enemy Destroyed";
	public float aiCurrentHealth;
	public GameObject AI;
	[Range(0,30)]
	public float destroyTime;
	
	vp_FPPlayerEventHandler messenger;
	
	public static DestroyAI instance;
	
	// Use this for initialization
	void Start () {
		
		instance = this;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// GetComponentInChildren also searches this object, so the handler may sit here or on a
		// child.
		aiCurrentHealth = gameObject.GetComponentInChildren<vp_DamageHandler>().CurrentHealth;
		
		if(aiCurrentHealth <= 0) {
			
			AI.SetActive(false);
			gameObject.GetComponent<ForwardDamage>().enabled = false;
			gameObject.GetComponent<SendDamageToSupportingPlayer>().enabled = false;
			gameObject.GetComponent<Animation>().Play("Terr_Dying");
			// destroyTime, from 0 to 30 seconds, leaves time for the dying animation before
			// removal.
			Destroy(gameObject, destroyTime);
		}
	}
	
	private void OnDestroy() {
		
		// Each enemy destroyed after its health ran out adds one kill and five coins; leaving or
		// reloading the level with it alive counts nothing.
		if(aiCurrentHealth > 0)
			return;
		GLOBALS.killedEnemyCounter += 1;
		GLOBALS.killedEnemyCoins += 5;
		
		Debug.Log("Enemy Counter : " + GLOBALS.killedEnemyCounter);
		Debug.Log("Killed Eney Coins : " + GLOBALS.killedEnemyCoins);
		
	}
}
