/*
 * Stops the hostage's AudioSource when a Player-tagged collider leaves the trigger, logging
 * whether it was playing.
 */
using UnityEngine;

public class HostageSoundOff : MonoBehaviour {

	public GameObject hostage;

	void OnTriggerExit (Collider col) 
	{
		if (col.gameObject.tag == "Player") 
		{
			AudioSource hostageSound = hostage.GetComponent<AudioSource>();
			if(hostageSound.isPlaying)
			{
				hostageSound.Stop();
				Debug.Log("Disabling Hostage Audio");
			}
			else
			{
				Debug.Log("Hostage audio is not playing bro");
			}
		}
	}
}
