/*
 * Sets muzzleFlashRunning once Start runs; OnEnable has no effect.
 */
using UnityEngine;

public class MuzzleFlashScript : MonoBehaviour {

	public bool muzzleFlashRunning;

	void OnEnable () {
	
	}

	void Start () {

		muzzleFlashRunning = true;
	
	}
	
	
}
