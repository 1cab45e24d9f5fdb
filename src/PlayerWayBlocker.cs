using UnityEngine;

public class PlayerWayBlocker : MonoBehaviour 
{
	// Added GameObject Which Will Be Blocking Player
	[TooltipAttribute("Drag Disabled GameObject Here")]
	[HeaderAttribute("Add Inactive GameObject")]
	public GameObject wayBlocker;
	 
	/// <summary>
	/// Only the object named AdvancedPlayerMobile activates the blocker. Nothing here deactivates
	/// it again.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		// On Player Collidsion Detection
		if(col.gameObject.name == "AdvancedPlayerMobile")
		{
			// Activate Blocking FirewallObject
			wayBlocker.SetActive(true);
		}
	}
}
