using UnityEngine;

/// <summary>
/// Only holds two light references, assigned in the Inspector.
/// </summary>
public class LightManager : MonoBehaviour 
{
	// Public Variables
	public GameObject firstLight;
	public GameObject secondLight;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnCollisionExit (Collision col)
	{
		
	}
}
