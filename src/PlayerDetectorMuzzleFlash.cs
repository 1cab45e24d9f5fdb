/*
 * Publishes itself as the shared instance, finds the object named PlayerDetectorForEnemy, and logs
 * every frame while muzzleFlashRunning stays set, which Start turns on.
 */
using UnityEngine;

public class PlayerDetectorMuzzleFlash : MonoBehaviour {

	public static PlayerDetectorMuzzleFlash instance;

	public GameObject playerDetectorForeEnemy;
	public GameObject muzzleFlash;
	public bool muzzleFlashRunning;

	void Start () {
	
		instance = this;
		muzzleFlashRunning = true;
		playerDetectorForeEnemy = GameObject.Find ("PlayerDetectorForEnemy");
	

	}

	void Update () {
	
		if (muzzleFlashRunning) {

					Debug.Log ("Muzzle Flash Is Active");
				} 
	}

}
