using UnityEngine;

public class DestroyStandAI : MonoBehaviour
{
    public static DestroyStandAI instance;

    public float standAICurrentHealth;
    public GameObject AI;

	[Range(0f,30f)]
	public float standEnemyDestroyTime;

	private vp_FPPlayerEventHandler messenger;
	public string SendDestroyMessage = "Enemy Destroyed";
	private int google;

    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Health is read every frame from the first vp_DamageHandler on this object or its
        // children.
        standAICurrentHealth = this.gameObject.GetComponentInChildren<vp_DamageHandler>().CurrentHealth;

        // Once health reaches zero, this block runs again every frame until the delayed Destroy
        // removes the object.
        if(standAICurrentHealth <= 0)
        {
            AI.SetActive(false);
            this.gameObject.GetComponent<StandForwardDamage>().enabled = false;
            this.gameObject.GetComponent<SendDamageToSupportingPlayer>().enabled = false;
            this.gameObject.GetComponent<Animation>().Play("Terr_Dying");
            Destroy(this.gameObject, standEnemyDestroyTime);
        }
    }

	void OnDestroy()
	{
		
		// Each stand enemy destroyed after its health ran out adds one kill and five coins to the
		// shared GLOBALS totals; one still alive when the scene unloads counts nothing.
		if(standAICurrentHealth > 0)
			return;
		GLOBALS.killedEnemyCounter++;

		GLOBALS.killedEnemyCoins = GLOBALS.killedEnemyCoins + 5;

		Debug.Log ("Enemy Counter : "+GLOBALS.killedEnemyCounter);

		Debug.Log("Killed Eney Coins : " +GLOBALS.killedEnemyCoins);
 
	 }
}
