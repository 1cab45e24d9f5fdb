/*
 * Hides the supporting player's AI once its health reaches zero and schedules destruction after
 * destroyTime seconds, checked every physics step.
 */
using UnityEngine;

public class DestroySupportingPlayer : MonoBehaviour {

    public float supportingPlayerCurrenHealth;
    public GameObject supportingPlayerAI;
	[Range(1,30)]
	public int destroyTime=1;

	void FixedUpdate () {

        supportingPlayerCurrenHealth = this.gameObject.GetComponent<vp_DamageHandler>().CurrentHealth;

        if(supportingPlayerCurrenHealth <= 0)
        {
            supportingPlayerAI.SetActive(false);
            Destroy(this.gameObject, destroyTime);
        }
	}

    void OnDestroy()
    {
        // Clears the enemy's lock so its next scan can pick another Player target.
        EnemyLookAt.instance.isEnemylookAt = false;
        EnemyLookAt.instance.player = null;
    }

}
