using UnityEngine;

/// <summary>
/// Plays the assigned death animation on every frame in which the sibling damage handler's health
/// is zero or below.
/// </summary>
public class AIDamage : MonoBehaviour {
	public float health;
	public Animation thisAnimation;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.GetComponent<vp_DamageHandler>().CurrentHealth <= 0f){
			Debug.Log("Health is " + gameObject.GetComponent<vp_DamageHandler>().CurrentHealth);
			thisAnimation.Play();
		}
	}
}
