using UnityEngine;

public class LogCreator : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// When L Key Is Pressed Display Log
		if(Input.GetKeyDown(KeyCode.L))
		{
		// Pressing L only writes this fixed note to the console and changes nothing.
		Debug.Log("Player Camera Position Changed - FPSCamera > Position > Y : 0.5 [ORIGINAL : 0]");
		}
	}
}
