/*
 * Restores the player's purchased loadout in a level. On enable it spawns a pickup for each weapon
 * whose PlayerPrefs flag equals 1 and, in multiplayer mode only, activates the matching supporting
 * players. GenerateWeaponsAfterPlayerRespawn repeats just the pickup step after a respawn. A
 * missing key reads as 0, so nothing spawns for a weapon never marked equipped.
 */
using UnityEngine;
using RAIN.Entities;

public class GameManager : MonoBehaviour {

	public static GameManager instance;
	public GameObject painImage;
	public  GameObject supportingPlayerShotgun;
	public  GameObject supportingPlayerMachinegun;
	public  GameObject supportingPlayerRifle;
	public  GameObject supportingPlayerSniper;

	public  GameObject shotgunPickup;
	public  GameObject machinegunPickup;
	public  GameObject launcherPickup;
	public  GameObject sniperPickup;
	public Transform weaponsSpawnPosition;

	/// <summary>
	/// OnEnable runs again each time the object is re-enabled, spawning another set of pickups at
	/// the same point.
	/// </summary>
	void OnEnable()
	{
		instance = this;
		if (PlayerPrefs.GetInt ("isShotgunEquiped") == 1) 
		{
			Instantiate(shotgunPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isMachinegunEquiped") == 1) 
		{
			Instantiate(machinegunPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isLauncherEquiped") == 1) 
		{
			Instantiate(launcherPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isSniperEquiped") == 1) 
		{
			Instantiate(sniperPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		// The flag and the mode must both hold; outside multiplayer mode every supporting player
		// keeps its scene state.
		if (PlayerPrefs.GetInt ("isSoldierEquiped") == 1 && MultiplayerModeDetector.multiplayerMode) 
		{
			supportingPlayerShotgun.SetActive(true);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isSRSoldierEquiped") == 1 && MultiplayerModeDetector.multiplayerMode) 
		{
			supportingPlayerMachinegun.SetActive(true);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isMajorEquiped") == 1 && MultiplayerModeDetector.multiplayerMode) 
		{
			supportingPlayerRifle.SetActive(true);
			PlayerPrefs.Save ();
		}
		if (PlayerPrefs.GetInt ("isGeneralEquiped") == 1 && MultiplayerModeDetector.multiplayerMode) 
		{
			supportingPlayerSniper.SetActive(true);
			PlayerPrefs.Save ();
		}

	}

	void Update ()
	{
	}

	/// <summary>
	/// Cancelling first makes each call restart the two-second timer: hits at 0 s and 1.5 s keep
	/// the image up until 3.5 s.
	/// </summary>
	public void EnablePainImage()
	{
		painImage.SetActive (true);
		CancelInvoke ("DisablePainImage");
		Invoke ("DisablePainImage", 2f);
	}

	public void DisablePainImage ()
	{
		painImage.SetActive (false);
	}

	public void GenerateWeaponsAfterPlayerRespawn ()
	{
		// Every pickup spawns at the same position and rotation, so several owned weapons appear
		// stacked at one point.
		if (PlayerPrefs.GetInt ("isShotgunEquiped") == 1) 
		{
			Instantiate(shotgunPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isMachinegunEquiped") == 1) 
		{
			Instantiate(machinegunPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isLauncherEquiped") == 1) 
		{
			Instantiate(launcherPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetInt ("isSniperEquiped") == 1) 
		{
			Instantiate(sniperPickup,weaponsSpawnPosition.position,weaponsSpawnPosition.rotation);
			PlayerPrefs.Save ();
		}

	}

}
