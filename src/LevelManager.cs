using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Menu-scene controller for panels, scene loads, the dialog box and ad counters. Other scripts
/// reach it through instance, which Awake sets.
/// </summary>
public class LevelManager : MonoBehaviour 
{ 
	// Static Reference For LevelManager
	public static LevelManager instance;

	// Public Variables
	public GameObject mainMenu;          		    	// Game Main Menu GameObject
	public GameObject singleLevelSelection;		   		// Single Player Mode Selection Screen GameObject
	public GameObject teamLevelSelection;				// Team Play Mode Selection Screen GameObject
	public GameObject weaponStorePanel;          		// Weapon Store GameObject
	public GameObject supportingPlayerStorePanel;		// Team Player Store GameObject
	public GameObject notEnoughCoinsPanel;				// Not Enough Coins GameObject
	public GameObject watchVideoPanel;					// Watch Video GameObject
	public GameObject dialogBox;						// Dialog Box GameObject
	public Text msgDialogBox_Text;						// Message Text On Dialog Box
	public string msgStringForDialogBox;				// Custom Message For Dialog Box
	public Text totalCoins_Text;						// Total Coins Text Reference On Watch Video Screen
	public static int totalLevelCompleteCoins;			// Total Coins Awarded On Completing Level
	 
	// Use this for initialization
	void Awake () 
	{
		// Initialize Static Reference To LevelManager Class
		instance = this;

		// Set Default Total Coins
		if(GLOBALS.totalCoins == 100 && PlayerPrefs.GetInt("DefaultTotalCoinsIsSet") == 0)
		{
			// The total is seeded with 100 only once: GLOBALS must still hold 100 and
			// DefaultTotalCoinsIsSet must read 0 (GetInt returns 0 for a missing key).
			PlayerPrefs.SetInt("totalCoins", 100);
			PlayerPrefs.SetInt("DefaultTotalCoinsIsSet", 1);
			PlayerPrefs.Save();
		}
		else
		{
			// Otherwise the stored total replaces GLOBALS.totalCoins. Writing it back guarantees
			// the key exists.
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);
			PlayerPrefs.Save();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	// Method To Goto Main Menu Screen
	public void MainMenu()
	{
		// The pause flag and time scale are reset so the loaded scene does not start frozen.
		Application.LoadLevel(0);

		// Resume Game
		vp_TimeUtility.m_Paused = false;
		Time.timeScale=1;        
	}

	// Method To Restart Current Mission When Player Die
	public void RestartCurrentMission()
	{
		Application.LoadLevel(Application.loadedLevel);

		// Resume Game
		vp_TimeUtility.m_Paused = false;
		Time.timeScale=1;  
	}

	// Method To Start Mission 1
	public void Mission1()
	{
		// A tap is ignored until the scene named LoadingScreen is fully streamed, meaning progress
		// is exactly 1.
		if(Application.GetStreamProgressForLevel("LoadingScreen") == 1f)
		{
			Application.LoadLevel(1);
			Debug.Log("Screen");
		}
	}

	// Method To Start Mission 2
	public void Mission2()
	{
		if(Application.GetStreamProgressForLevel("LoadingScreen") == 1f)
		{
			Application.LoadLevel(2);
			Debug.Log("Screen");
		}
	}

	// Method To Start Mission 3
	public void Mission3()
	{
		if(Application.GetStreamProgressForLevel("LoadingScreen") == 1f)
		{
			Application.LoadLevel(3);
			Debug.Log("Screen");
		}
	}

	// Method To Start Mission 4
	public void Mission4()
	{
		if(Application.GetStreamProgressForLevel("LoadingScreen") == 1f)
		{
			Application.LoadLevel(4);
			Debug.Log("Screen");
		}
	}

	// Main Menu To Single Player Mode
	public void MainMenuToSinglePlayer()
	{
		mainMenu.SetActive(false);													// Deactivate Main Menu
		GLOBALS.playerMode = "SinglePlayerMode";									// Set Player Mode To Single Player
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");						// Save Coins Value

		// Show Weapon Store With Coins Value
		WeaponStoreManager.instance.totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
		weaponStorePanel.SetActive(true);

		// Each entry into the weapon store advances the interstitial counter.
		WeaponStoreStaticAd();												// Show Static Ad
		AdMobManager.instance.ShowBannerAd_AdMob();							// Start Banner Ad When Game Starts
	}

	// Main Menu To Team Play Mode
	public void MainMenuToTeamPlay()
	{
		mainMenu.SetActive(false);													// Deactivate Main Menu
		GLOBALS.playerMode = "TeamPlayerMode";										// Set Player Mode To Team Play
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");						// Save Coins Value

		// Show Supporting Player Store When In Team Player Mode
		SupportingPlayerStoreManager.instance.totalCoinsTextSP.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
		supportingPlayerStorePanel.SetActive(true);

		AdMobManager.instance.ShowBannerAd_AdMob();							// Start Banner Ad When Game Starts
	}

	// Method To Switch From Player Only Store To Weapon Store 
	public void PlayerStoreToWeaponStore()
	{
		supportingPlayerStorePanel.SetActive(false);								// Deactivate Supporting Player Store
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");						// Save Coins Value

		// Show Weapon Store With Coins Value
		WeaponStoreManager.instance.totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
		PlayerPrefs.Save();															// Save The Slots
		weaponStorePanel.SetActive(true);
		WeaponStoreStaticAd();														// Show Static Ad
	}

	// Method To Switch From Weapon Store To Level Selection
	public void WeaponStoreToLevelSelection()
	{
		weaponStorePanel.SetActive(false);
		// Any mode other than SinglePlayerMode is handled as team mode.
		if(GLOBALS.playerMode == "SinglePlayerMode")
		{
			singleLevelSelection.SetActive(true);
			PlayerPrefs.Save();
		}
		else
		{
			teamLevelSelection.SetActive(true);
			PlayerPrefs.Save();
		}
	}

	// Method To Switch From Level Selection To Weapon Store
	public void LevelSelectionToWeaponStore()
	{
		if(GLOBALS.playerMode == "SinglePlayerMode")
		{
			singleLevelSelection.SetActive(false);
		}
		else
		{
			teamLevelSelection.SetActive(false);
		}
		
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");						// Save Coins Value

		// Show Weapon Store With Coins Value
		WeaponStoreManager.instance.totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
		weaponStorePanel.SetActive(true);
	}

	// Method To Switch From Weapon Store To Main Menu
	public void WeaponStoreToMainMenu()
	{
        // Hide Banner Ad
        if(GLOBALS.isBannerAdRunning)
        {
            AdMobManager.instance.HideBannerAd_AdMob();
        }

		// In team mode, going back from the weapon store leads to the supporting player store
		// instead of the main menu.
		if(GLOBALS.playerMode == "SinglePlayerMode")
		{
			weaponStorePanel.SetActive(false);
			mainMenu.SetActive(true);    
            MainMenuStaticAd();
		}
		else
		{
			weaponStorePanel.SetActive(false);							// Deactivate Weapon Store

			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");		// Save Coins Value
			// Show Supporting Player Store With Coins Value
			SupportingPlayerStoreManager.instance.totalCoinsTextSP.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
			supportingPlayerStorePanel.SetActive(true);
		}
	}

	// Method To Switch From Supporting Player Store To Main Menu
	public void PlayerStoreToMainMenu()
	{
		supportingPlayerStorePanel.SetActive(false);				// Deactivate Supporting Player Store
		mainMenu.SetActive(true);									// Activate Main Menu
        MainMenuStaticAd();                                         // Show Static Ad

        // Hide Banner Ad
        if(GLOBALS.isBannerAdRunning)
        {
            AdMobManager.instance.HideBannerAd_AdMob();
        }
	}

	// Method TO Open Not Enough Coins Panel When Coins Are Less Than 500
	public void OpenNotEnoughCoinsPopup()
	{
		notEnoughCoinsPanel.SetActive(true);
	}

	// Method To Open Watch Video Panel
	public void OpenWatchVideoPanel()
	{
		notEnoughCoinsPanel.SetActive(false);			// De-Activate Not Enough Coins Panel
		watchVideoPanel.SetActive(true);				// Activate Watch Video Panel

		// Update Watch Video Panel Coins
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
		totalCoins_Text.text = string.Empty + PlayerPrefs.GetInt("totalCoins");

        // Hide Banner Ad Incase It Was On
        if(GLOBALS.isBannerAdRunning)
        {
            AdMobManager.instance.HideBannerAd_AdMob();
        }
	}

	// Method To Switch From Not Enough Coins Panel To Either Supporting Player Store Or Weapon Store
	public void NotEnoughCoinsToAnyStore()
	{
		notEnoughCoinsPanel.SetActive(false);			// De-Activate Not Enough Coins Panel
	}

    // Method To Switch From Watch Video Panel To Either Supporting Player Store Or Weapon Store
	public void WatchVideoToAnyStore()
	{
		watchVideoPanel.SetActive(false);					// De-Activate Watch Video Panel

        // Update Coins Of Supporting Player Store And Weapon Store
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
		SupportingPlayerStoreManager.instance.totalCoinsTextSP.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
		WeaponStoreManager.instance.totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt("totalCoins");

        AdMobManager.instance.ShowBannerAd_AdMob();  // Show Banner Ad When Category Is Selected
	}

    // Method To Start Video On Chartboost
    public void OnWatchVideo ()
    {
        ChartboostManager.instance.ShowRewardedVideo();  // Show Video On Chartboost
    }

	// Method To Show/Enable Dialog Box With Custom Message
	public void ShowDialogBox()
	{
		msgDialogBox_Text.text = msgStringForDialogBox;
		dialogBox.SetActive(true);
	}

	// Method To Hide/Disable Dialog Box
	public void HideDialogBox()
	{
		dialogBox.SetActive(false);
		// The coins label is refreshed when the dialog closes, because the dialog can follow a
		// purchase.
		totalCoins_Text.text = string.Empty + PlayerPrefs.GetInt("totalCoins");
	}

    /// <summary>
    /// The scene is reloaded by map name. An unlisted name in either mode loads nothing. Desert_TP
    /// goes through TeamLoadingScreen with index 5, while CS_TP loads 6 directly.
    /// </summary>
    public void OnRestart_PauseMenuScreen ()
    {
        if(GLOBALS.playerMode == "SinglePlayerMode")
        {
            if(GLOBALS.currentMapName == "Desert")
            {
                Application.LoadLevel(1);
            }
            else if(GLOBALS.currentMapName == "Office")
            {
                Application.LoadLevel(2);
            }
            else if(GLOBALS.currentMapName == "Tunnel")
            {
                Application.LoadLevel(3);
            }
            else if(GLOBALS.currentMapName == "CS")
            {
                Application.LoadLevel(4);
            }
            
        }
        else if(GLOBALS.playerMode == "TeamPlayerMode")
        {
            if(GLOBALS.teamPlayMapName == "Desert_TP")
            {
                // Load Sence When Playes Is Died
                // Start Loading Level Without Loading Screen Bar
        		TeamLoadingScreen.instance.ClickAsync(5);
            }
            else if(GLOBALS.teamPlayMapName == "CS_TP")
            {
                // Load Sence When Playes Is Died
                Application.LoadLevel(6);
            }
        }
    }

    /// <summary>
    /// The internet counts as available only when the fetched text is non-empty. The result is also
    /// kept in GLOBALS.isInternetAvailable.
    /// </summary>
    public bool CheckInternetAvailability()
    {
        string internetCheck = GetHtmlFromUri("http://google.com");
        if(internetCheck == string.Empty)
        {
            GLOBALS.isInternetAvailable = false;
            return false;
        }
        
        GLOBALS.isInternetAvailable = true;
        return true;
    }

    private string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(resource);
        try 
        {
            using (System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse())
            {
                // Only status codes 200 through 298 count as success.
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document
                        char[] cs = new char[80];
                        // Reads at most 80 characters. The whole array is appended, unread slots
                        // included, so any successful response gives an 80-character string even
                        // with an empty body.
                        sr.Read(cs, 0, cs.Length);
                        foreach (char ch in cs)
                        {
                            html +=ch;
                        }
                    }
                }
            }
        }
        catch
        {
            // Any exception, such as a failed lookup or a timeout, is reported as an empty result,
            // which means offline.
            return "";
        }
        return html;
    }

    // Method To Show Static Ad On Respawn Video In Weapon Store
    public void WeaponStoreStaticAd()
    {
       // The counter steps from 0 (key missing) to 1, 2, 3. The call that finds 3 shows an
       // interstitial and resets to 1, so the first ad comes on the 4th store visit and then every
       // 3rd.
       if(PlayerPrefs.GetInt("GameOverAdCounter") <= 0)
        {
            PlayerPrefs.SetInt("GameOverAdCounter",1);
            print("mmmif" + PlayerPrefs.GetInt("GameOverAdCounter"));
        }
        else if(PlayerPrefs.GetInt("GameOverAdCounter") >= 3)
        {
            ChartboostManager.instance.ShowInterstital_StartUp();
            PlayerPrefs.SetInt("GameOverAdCounter",1);
            print("if" + PlayerPrefs.GetInt("GameOverAdCounter"));
        }
        else
        {
            PlayerPrefs.SetInt("GameOverAdCounter",PlayerPrefs.GetInt("GameOverAdCounter") + 1);
            print("else" + PlayerPrefs.GetInt("GameOverAdCounter"));
        }
    }

    // Method To Show Static Ad In Main Menu
    public void MainMenuStaticAd()
    {
        // This counter steps 0, 1, 2. The call that finds 2 shows an interstitial and resets to 1,
        // so ads come on the 3rd call and then every 2nd.
        if(PlayerPrefs.GetInt("MainMenuStaticAd") <= 0)
        {
            PlayerPrefs.SetInt("MainMenuStaticAd", 1);
        }
        else if(PlayerPrefs.GetInt("MainMenuStaticAd") >= 2)
        {
            ChartboostManager.instance.ShowInterstital_StartUp();
            PlayerPrefs.SetInt("MainMenuStaticAd", 1);
        }
        else
        {
            PlayerPrefs.SetInt("MainMenuStaticAd", PlayerPrefs.GetInt("MainMenuStaticAd") + 1);
        }
    }
}
