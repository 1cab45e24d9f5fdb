using UnityEngine;

public class OpenGateTriggerBoolManager : MonoBehaviour 
{
	// Public Variables
	public Vector3 posA;
	public Vector3 posB;

	// Private Variables
	private Vector3 currentPos;
	private bool openDoor;
	private bool closeDoor;

	// Use this for initialization
	void Start () 
	{
		currentPos = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Any collider opens the gate, and the target stays posB from then on; posA is never read.
		if(openDoor)
		{
			currentPos = posB;
		}

		// Lerp with deltaTime covers a fraction of the remaining gap each frame, about 1/60 at 60
		// fps, so the gate eases toward posB.
		transform.position = Vector3.Lerp(transform.position,currentPos,Time.deltaTime);
	}

	void OnTriggerEnter (Collider col)
	{
		openDoor = true;
	}
}
