using UnityEngine;

public class EnemyLookAt : MonoBehaviour {

	public static EnemyLookAt instance;
	public bool isEnemylookAt;
	public Transform player;

	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {

		// The 30-unit scan runs every frame, but it only picks a target while none is held.
		LookAtPlayerPosition (this.transform.position, 30);

		if (isEnemylookAt) {
			if (player != null)
				this.transform.LookAt (player.transform);
			else
				isEnemylookAt = false;
		}
	}

    private void LookAtPlayerPosition(Vector3 center, float radius)
    {
        Collider[] hitColliders = Physics.OverlapSphere(center, radius);
        int i = 0;
        // Once a target is locked, later scans do nothing until it is gone and Update clears
        // isEnemylookAt.
        if (isEnemylookAt != true)
        {
            while (i < hitColliders.Length)
            {
                // With several players in range, the last one in the collider list wins.
                if (hitColliders[i].gameObject.CompareTag("Player"))
                {
                    isEnemylookAt = true;
                    player = hitColliders[i].transform;

                    Debug.Log("Player Detected : " + player.name);
                }
                i++;
            }
        }
        
    }
}
