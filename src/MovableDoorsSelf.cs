using UnityEngine;

public class MovableDoorsSelf : MonoBehaviour 
{
	// Public Variables
	public Vector3 movePos;

	// Private Variables
	private Vector3 currentPos;

	// Use this for initialization
	void Start () 
	{
		// The start position is recorded; movePos is only exposed in the Inspector.
		currentPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
