using UnityEngine;

public class HostagesSound : MonoBehaviour {

	public GameObject hostage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each entry restarts the hostage's AudioSource from the beginning.
	/// </summary>
	void OnTriggerEnter (Collider col) 
	{
		if (col.gameObject.tag == "Player") 
		{
			AudioSource hostageSound = hostage.GetComponent<AudioSource>();
			hostageSound.Play();
			Debug.Log("Playing Hostage Audio");
		}
	}
}
