/*
 * Each call starts again from the shared handler's MaxHealth, so the object is destroyed only when
 * a single damage amount reaches it.
 */
using UnityEngine;

public class DamageRec : MonoBehaviour {

	public float healthIs;

	void Damage(float damage){
			
		healthIs = vp_DamageHandler.instance.MaxHealth;
		healthIs = healthIs - damage;

		if (healthIs <= 0) {

			Destroy (gameObject);
			Debug.Log("Destroying Gameobject");
		}
	}
}
