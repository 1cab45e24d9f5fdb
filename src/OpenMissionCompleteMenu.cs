using UnityEngine;

public class OpenMissionCompleteMenu : MonoBehaviour 
{
	/// <summary>
	/// Rotates 2 degrees per physics step, not scaled by time.
	/// </summary>
	void FixedUpdate () 
	{
		 // Rotate Object
		 transform.Rotate(Vector3.up * 2);
	}

	void OnTriggerEnter (Collider col)
	{
		// If Player Collides With Object
		if(col.gameObject.name == "AdvancedPlayerMobile")
		{
			// The saved total is re-read and the level reward added to it. It is saved before the
			// ad and the menu appear.
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			GLOBALS.totalCoins += GLOBALS.killedEnemyCoins + GLOBALS.hostagesCoins + GLOBALS.levelBonusCoins;
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);			// Save Player Total Coins
			PlayerPrefs.Save();

			ChartboostManager.instance.ShowInterstital_StartUp();   // Show Static Ad
			GLOBALS.instance.levelCompleteMenu.SetActive(true);		// Activate Level Complete Menu
			// The pickup is destroyed so the reward cannot be added a second time.
			Destroy(gameObject);									// Destroy This Object
		}
	}
}
