/*
 * Keeps a static flag that is true while this component is enabled.
 */
using UnityEngine;

public class PlayerDieMenuStartBoolLogic : MonoBehaviour 
{
	// Regular Variables
	public static bool playerDieMenuIs = false;

	void OnEnable ()
	{
		playerDieMenuIs = true;
	}

	void OnDisable ()
	{
		playerDieMenuIs = false;
	}
}
