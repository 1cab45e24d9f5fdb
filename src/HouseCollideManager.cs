/*
 * Publishes the four supporting-player objects through a static instance set in Awake, so other
 * scripts can read them in Start.
 */
using UnityEngine;

public class HouseCollideManager : MonoBehaviour {

	public static HouseCollideManager instance;
	[Header("Add Supporting Player's Entity From Main Player")]
	public GameObject supportingShotgun;
	public GameObject supportingMachinegun;
	public GameObject supportingRifle;
	public GameObject supportingSniper;

	void Awake () 
	{
		instance = this;
	}

}
