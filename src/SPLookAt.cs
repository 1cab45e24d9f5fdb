/*
 * Makes this object face the parent of an Enemy-tagged collider found within radiusValue; each
 * frame it rescans only while nothing is locked, and the lock clears once the tracked enemy is
 * destroyed.
 */
using UnityEngine;

public class SPLookAt : MonoBehaviour {

	public static SPLookAt instance;
	public bool isLookAtState;
	public Transform enemy;

	public float radiusValue;

	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
		LookAtEnemyPosition (this.transform.position, radiusValue);

		if (isLookAtState)
		{
			if(enemy!=null)
				this.transform.LookAt (enemy.transform.parent);
			else
			{
				isLookAtState = false;
			}

		}

	}

	public void LookAtEnemyPosition(Vector3 center, float radius)
	{
		
		Collider[] hitColliders = Physics.OverlapSphere(center, radius);
		int i = 0;
		if (isLookAtState != true) 
		{

				// The loop does not stop at a match, so the last Enemy collider in the returned
				// array wins.
				while (i < hitColliders.Length) {
					if (hitColliders[i].gameObject.CompareTag("Enemy"))
					{
						isLookAtState = true;
						enemy = hitColliders [i].transform;
						Debug.Log ("Enemy Detected : " + enemy.name);
					}
					i++;

				}
		}
	}

}
