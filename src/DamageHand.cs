/*
 * Damages a Player-tagged collider staying inside this trigger once per second. On entry it caches
 * that collider's vp_DamageHandler and delays the first hit by one second.
 */
using UnityEngine;

public class DamageHand : MonoBehaviour {

	vp_DamageHandler damg;
	public LayerMask masks;
	public float damage;
	public float timer;

	void OnTriggerEnter(Collider col){

		if (col.gameObject.tag.Equals("Player")){

		damg = col.GetComponent<vp_DamageHandler>();
		timer = Time.time + 1;
		}
	}

	void OnTriggerStay(Collider col){
		
		if (col.gameObject.tag.Equals("Player") && timer < Time.time){
			damg.Damage(damage);
			timer = Time.time + 1;
		}
	}


	
}
