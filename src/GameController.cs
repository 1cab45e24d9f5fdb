/*
 * Writes the current platform to the log at startup for Android, iPhone, Windows editor, Windows
 * player and Windows web player; other platforms log nothing, and Update does no work.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			print ("This is " + Application.platform);
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			print ("This is " + Application.platform);
		}
		if (Application.platform == RuntimePlatform.WindowsEditor) 
		{
			print ("This is " + Application.platform);
		}
		if (Application.platform == RuntimePlatform.WindowsPlayer) 
		{
			print ("This is " + Application.platform);
		}
		if (Application.platform == RuntimePlatform.WindowsWebPlayer) 
		{
			print ("This is " + Application.platform);
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
