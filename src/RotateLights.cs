using UnityEngine;
 
public class RotateLights : MonoBehaviour 
{
	// Public Variables
	public float lightRotateSpeed = 5.0f;		    // Speed Of Rotating Ligh

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Scaled by deltaTime, so the speed is in degrees per second about the local Y axis; 5
		// gives 5 degrees a second.
		transform.Rotate(Vector3.up * lightRotateSpeed * Time.deltaTime);
	}
}
