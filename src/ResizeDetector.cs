using UnityEngine;

public class ResizeDetector : MonoBehaviour {

	public Transform enemy;

	public GameObject playerDetector;

	public bool enemyIsNear;

	// Use this for initialization
	void Start () {

		// Tracks the first Enemy-tagged object found at start; it is not looked up again, and once it
		// is destroyed the detector keeps its last shape.
		enemy = GameObject.FindWithTag ("Enemy").transform;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (enemy == null)
			return;

		float enemyDistance = Vector3.Distance (enemy.position, this.transform.position);

		// Within 15 units the detector shrinks to length 5 at the origin. enemyIsNear then keeps
		// the long 30-unit shape from coming back, even after the enemy leaves.
		if (enemyDistance <= 15) {

			playerDetector.GetComponent<Transform> ().localScale = new Vector3 (0.5f, 0.5f, 5f);

			playerDetector.GetComponent<Transform> ().localPosition = new Vector3 (0f, 5f, 0f);

			enemyIsNear = true;

		}

		if (enemyDistance >= 15 && enemyIsNear != true) {

			playerDetector.GetComponent<Transform> ().localScale = new Vector3 (0.5f, 0.5f, 30f);

			playerDetector.GetComponent<Transform> ().localPosition = new Vector3 (0f, 5f, 15f);

		}


	
	}
}
