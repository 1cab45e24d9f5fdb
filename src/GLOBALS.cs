/*
 * Holds game-wide state in static fields that any script reads and writes, plus scene references
 * on a single instance. Static values outlive scene loads, so Start zeros the kill and die-menu
 * counters each time a scene with this component begins. Prices and reward amounts keep their
 * initial values unless other code changes them.
 */
using UnityEngine;

public class GLOBALS : MonoBehaviour {

	public static GLOBALS instance;
	public  GameObject playerDieMenu;
	public  GameObject levelCompleteMenu;
	public static  bool isPlayerDie = false;
	public static  string playerMode;
	public static  string currentOpenPanelName;
	public  static string currentMapName;
	public  static string teamPlayMapName;

	public static string currentWeaponName;
	public static string currentSupportingPlayerName;
	public static int killedEnemyCounter;
	public static int killedEnemyCoins;

	public Transform supportingPlayerRifle;
	public Transform supportingPlayerMachinegun;
	public Transform supportingPlayerSniper;
	public Transform supportingPlayerShotgun;

	public static bool isInternetAvailable;
	public static int playerDieMenuCounter;

	public static bool isBannerAdRunning;

	public  static int totalCoins = 100;
	public static int killedBossCoins = 5;
	public  static int hostagesCoins = 15;
	public static int levelBonusCoins = 50;

	public static int soldierPrice = 500;
	public  static int sr_soldierPrice = 500;
	public  static int majorPrice = 500;
	public  static int generalPrice = 500;
	public  static int shotGunPrice  = 1000;
	public  static int machinegunPrice = 1000;
	public  static int launcherPrice = 2000;
	public static int sniperPrice = 2000;

	public static int watchVideoRewardedCoins = 50;
	public  static float rayRangeGlobals;
	public  static float weaponRange;
	public static int spawnCounter ;

	void Start ()
	{
		instance = this;
		killedEnemyCounter = 0;
		killedEnemyCoins = 0;
		playerDieMenuCounter = 0;

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs every frame and needs vp_UITouchWeaponSwitcher.instance to be set already.
		vp_UITouchWeaponSwitcher.instance.PistolIsRunning ();
	}
	public void ClearSavedGame ()
	{
		PlayerPrefs.DeleteAll();
	}

	public void ShowAdvertisement ()
	{
		// The die menu opens only after at least one spawn has been counted; with a zero counter
		// nothing happens.
		if (spawnCounter >= 1) 
		{
			playerDieMenu.SetActive(true);
		}
	}

	public void WatchVideo()
	{
		ChartboostManager.instance.ShowRewardedVideo ();
	}

	public void RestartMission ()
	{
		spawnCounter = 0;
		isPlayerDie = false;
		// The reload takes effect at the end of the frame, so the unpause and the time-scale reset
		// to 1 below still run in this frame.
		Application.LoadLevel(Application.loadedLevel);

		vp_TimeUtility.m_Paused = false;
		Time.timeScale  = 1;	
	}

}
