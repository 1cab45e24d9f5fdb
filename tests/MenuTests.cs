/*
 * Drives the main menu scene by calling the button methods on its singletons, then checks which
 * panels are active, the texts shown, the PlayerPrefs coin and ownership keys, and the ad lines
 * counted in Output. Coin balances are set in PlayerPrefs after the scene loads, and the stores
 * show the saved total when they refresh: 640 saved shows "640". Some tests then load a level to
 * see a purchase or choice take effect there. Online or Offline decides which branch each internet
 * check takes.
 */
using UnityEngine;
using Xunit;

// The main menu, its stores, level choice, video rewards, dialog and coin purchases.
public class MenuTests : GameTest
{
	/// <summary>
	/// Looked up on each use, so after a reload it is the new scene's LevelManager.
	/// </summary>
	static LevelManager Menu { get { return LevelManager.instance; } }

	/// <summary>
	/// The chosen button's image must carry exactly (0.9, 0.6, 0.5), and each other button must
	/// stay white.
	/// </summary>
	static void AssertHighlighted(UnityEngine.UI.Button chosen, params UnityEngine.UI.Button[] others)
	{
		Assert.Equal(new Color(0.9f, 0.6f, 0.5f), chosen.GetComponent<UnityEngine.UI.Image>().color);
		foreach (var other in others)
			Assert.Equal(Color.white, other.GetComponent<UnityEngine.UI.Image>().color);
	}

	[Fact]
	public void CoinBank_FirstRunSavesHundredCoins_LaterRunLoadsSavedTotal()
	{
		Load(0);
		// With no saved total, the first load saves GLOBALS.totalCoins, which the base class set
		// to 100.
		Assert.Equal(100, PlayerPrefs.GetInt("totalCoins"));
		PlayerPrefs.SetInt("totalCoins", 750);
		PlayerPrefs.Save();

		// Host.Reset clears the engine but not the saved prefs file, so the next Load acts as a
		// second run. GLOBALS is set back to 100 so that 750 can only come from the saved key.
		Host.Reset();
		GLOBALS.totalCoins = 100;
		Load(0);

		Assert.Equal(750, GLOBALS.totalCoins);
	}

	[Fact]
	public void SinglePlayerEntry_ShowsWeaponStoreWithCoinsBannerAndAnAdEveryThirdVisit()
	{
		Load(0);
		PlayerPrefs.SetInt("totalCoins", 640);

		Menu.MainMenuToSinglePlayer();

		Assert.False(Menu.mainMenu.activeSelf);
		Assert.True(Menu.weaponStorePanel.activeSelf);
		Assert.Equal("640", WeaponStoreManager.instance.totalCoinsTextWS.text);
		Assert.Contains("[AdMob] banner shown", Output);
		Assert.True(GLOBALS.isBannerAdRunning);
		// No interstitial through the third entry; the fourth brings one.
		Menu.MainMenuToSinglePlayer();
		Menu.MainMenuToSinglePlayer();
		Assert.Equal(0, Count("[Chartboost] interstitial"));
		Menu.MainMenuToSinglePlayer();
		Assert.Equal(1, Count("[Chartboost] interstitial"));
	}

	[Fact]
	public void TeamPlayEntry_OpensHelperStoreWithSavedCoins()
	{
		Load(0);
		PlayerPrefs.SetInt("totalCoins", 600);

		Menu.MainMenuToTeamPlay();

		Assert.Equal("TeamPlayerMode", GLOBALS.playerMode);
		Assert.False(Menu.mainMenu.activeSelf);
		Assert.True(Menu.supportingPlayerStorePanel.activeSelf);
		Assert.Equal("600", SupportingPlayerStoreManager.instance.totalCoinsTextSP.text);
	}

	[Fact]
	public void WeaponStore_ShowsPriceBuysAtExactBalance_TooFewCoinsOpenPopup()
	{
		Load(0);
		var store = WeaponStoreManager.instance;
		PlayerPrefs.SetInt("totalCoins", 1000);

		// The shotgun's price equals the 1000 balance, and the purchase goes through, leaving 0,
		// so a balance equal to the price is enough.
		store.SelectWeapon("Shotgun");
		Assert.Equal("1000", store.selectedWeaponPrice.text);
		Assert.True(store.weaponBuyButton.gameObject.activeSelf);
		Assert.True(store.shotgunImage.gameObject.activeSelf);
		Assert.False(store.pistolImage.gameObject.activeSelf);
		AssertHighlighted(store.shotgunButton, store.pistolButton, store.sniperButton);

		store.OnBuyWeapon();
		Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("isShotgunEquiped"));
		Assert.Equal("Equiped", store.selectedWeaponPrice.text);
		Assert.Equal("0", store.totalCoinsTextWS.text);

		// 1999 is not enough for the sniper: the popup opens and neither coins nor ownership
		// change.
		PlayerPrefs.SetInt("totalCoins", 1999);
		store.SelectWeapon("Sniper");
		store.OnBuyWeapon();
		Assert.True(Menu.notEnoughCoinsPanel.activeSelf);
		Assert.Equal(1999, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("isSniperEquiped"));
	}

	[Fact]
	public void WeaponStore_OwnedWeaponShowsEquipedAndIsNotSoldAgain()
	{
		// Owned before the scene loads, so the store shows Equiped, hides the buy button, and the
		// buy call spends nothing of the 5000.
		PlayerPrefs.SetInt("isMachinegunEquiped", 1);
		Load(0);
		var store = WeaponStoreManager.instance;
		PlayerPrefs.SetInt("totalCoins", 5000);

		store.SelectWeapon("Machinegun");
		store.OnBuyWeapon();

		Assert.Equal("Equiped", store.selectedWeaponPrice.text);
		Assert.False(store.weaponBuyButton.gameObject.activeSelf);
		Assert.Equal(5000, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void HelperStore_MajorBoughtWith600LeavesHundredAndJoinsTheTeamLevel_400CoinsOpenThePopup()
	{
		Load(0);
		PlayerPrefs.SetInt("totalCoins", 600);
		Menu.MainMenuToTeamPlay();
		var store = SupportingPlayerStoreManager.instance;

		store.SelectSupportingPlayer("Major");
		Assert.Equal("500", store.selectedPlayerPrice.text);
		Assert.True(store.playerBuyButton.gameObject.activeSelf);
		Assert.True(store.majorImage.gameObject.activeSelf);
		AssertHighlighted(store.majorButton, store.soldierButton, store.generalButton);
		// 600 minus the Major's 500 leaves 100. Selecting it again later shows Equiped and hides
		// the buy button.
		store.OnBuySupportingPlayer();

		Assert.Equal(100, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("100", store.totalCoinsTextSP.text);
		Assert.Equal("Equiped", store.selectedPlayerPrice.text);
		store.SelectSupportingPlayer("Soldier");
		Assert.False(store.majorImage.gameObject.activeSelf);
		store.SelectSupportingPlayer("Major");
		Assert.Equal("Equiped", store.selectedPlayerPrice.text);
		Assert.False(store.playerBuyButton.gameObject.activeSelf);

		// 400 is not enough for the General, so the popup opens and the balance stays.
		PlayerPrefs.SetInt("totalCoins", 400);
		store.SelectSupportingPlayer("General");
		store.OnBuySupportingPlayer();
		Assert.True(Menu.notEnoughCoinsPanel.activeSelf);
		Assert.Equal(400, PlayerPrefs.GetInt("totalCoins"));

		// Level 5 activates the rifle helper for the Major bought here; the sniper helper stays
		// off.
		Load(5);
		Assert.True(GameManager.instance.supportingPlayerRifle.activeSelf);
		Assert.False(GameManager.instance.supportingPlayerSniper.activeSelf);
	}

	[Fact]
	public void MenuNavigation_SingleMode_LevelChoiceAndBackToMainMenuWithAnAdEverySecondReturn()
	{
		Load(0);
		Menu.MainMenuToSinglePlayer();

		// In single mode, level selection opens the single list, not the team list.
		Menu.WeaponStoreToLevelSelection();
		Assert.True(Menu.singleLevelSelection.activeSelf);
		Assert.False(Menu.teamLevelSelection.activeSelf);
		Menu.LevelSelectionToWeaponStore();
		Assert.False(Menu.singleLevelSelection.activeSelf);
		Assert.True(Menu.weaponStorePanel.activeSelf);

		// Returning to the main menu hides the banner. The first interstitial appears only after
		// the third round trip; the count takes in ads from both calls.
		Menu.WeaponStoreToMainMenu();
		Assert.True(Menu.mainMenu.activeSelf);
		Assert.False(Menu.weaponStorePanel.activeSelf);
		Assert.Contains("[AdMob] banner hidden", Output);
		Assert.Equal(0, Count("[Chartboost] interstitial"));
		Menu.MainMenuToSinglePlayer();
		Menu.WeaponStoreToMainMenu();
		Assert.Equal(0, Count("[Chartboost] interstitial"));
		Menu.MainMenuToSinglePlayer();
		Menu.WeaponStoreToMainMenu();
		Assert.Equal(1, Count("[Chartboost] interstitial"));
	}

	[Fact]
	public void MenuNavigation_TeamMode_MovesBetweenHelperStoreWeaponStoreAndTeamLevels()
	{
		Load(0);
		Menu.MainMenuToTeamPlay();

		Menu.PlayerStoreToWeaponStore();
		Assert.False(Menu.supportingPlayerStorePanel.activeSelf);
		Assert.True(Menu.weaponStorePanel.activeSelf);
		Menu.WeaponStoreToLevelSelection();
		Assert.True(Menu.teamLevelSelection.activeSelf);
		Assert.False(Menu.singleLevelSelection.activeSelf);
		Menu.LevelSelectionToWeaponStore();
		Menu.WeaponStoreToMainMenu();
		// In team mode, leaving the weapon store goes back to the helper store, and only
		// PlayerStoreToMainMenu reaches the main menu.
		Assert.True(Menu.supportingPlayerStorePanel.activeSelf);
		Menu.PlayerStoreToMainMenu();
		Assert.True(Menu.mainMenu.activeSelf);
	}

	[Fact]
	public void MapChoiceAndPlay_HighlightsOneMapAndLoadsOfficeWithTheBarFilling()
	{
		Load(0);
		var maps = (FPLevelmanager)Object.FindObjectOfType(typeof(FPLevelmanager));
		// Marked as running so that OnPlay's banner hide has a banner to hide and prints its line.
		GLOBALS.isBannerAdRunning = true;

		maps.SelectMap("Office");
		Assert.True(maps.officeMapImage.gameObject.activeSelf);
		Assert.False(maps.desertMapImage.gameObject.activeSelf);
		AssertHighlighted(maps.officeMapButton, maps.desertMapButton, maps.csMapButton);
		maps.OnPlay();

		Assert.Contains("[AdMob] banner hidden", Output);
		Assert.True(LoadingScreen.instance.loadingScreen.activeSelf);
		var bar = LoadingScreen.instance.loadingBar;
		// After two frames the bar is partly filled and it grows on the next. Within five more
		// frames level 2, the Office map, is loaded with its enemy.
		Host.Step(2);
		float filled = bar.fillAmount;
		Host.Step();
		Assert.True(bar.fillAmount > filled && filled > 0f);
		Host.Step(5);
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Find("Enemy"));
	}

	[Fact]
	public void LevelLoads_MissionsRestartAndMainMenuClearPause()
	{
		Load(0);
		// Mission3 loads level 3 on the next frame.
		Menu.Mission3();
		Host.Step();
		Assert.Equal(3, Application.loadedLevel);

		vp_TimeUtility.m_Paused = true;
		Time.timeScale = 0f;
		// The restart reloads level 3 and also clears the pause flag and sets the time scale back
		// to 1.
		LevelManager.instance.RestartCurrentMission();
		Host.Step();
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(vp_TimeUtility.m_Paused);
		Assert.Equal(1f, Time.timeScale);

		// In single mode with the map named Tunnel, the pause-menu restart reloads level 3.
		GLOBALS.playerMode = "SinglePlayerMode";
		GLOBALS.currentMapName = "Tunnel";
		Host.Step();
		LevelManager.instance.OnRestart_PauseMenuScreen();
		Host.Step();
		Assert.Equal(3, Application.loadedLevel);

		Host.Step();
		GLOBALS.spawnCounter = 1;
		GLOBALS.isPlayerDie = true;
		Time.timeScale = 0f;
		// RestartMission resets spawnCounter and isPlayerDie and sets the time scale back to 1.
		GLOBALS.instance.RestartMission();
		Host.Step();
		Assert.Equal(0, GLOBALS.spawnCounter);
		Assert.False(GLOBALS.isPlayerDie);
		Assert.Equal(1f, Time.timeScale);

		LevelManager.instance.MainMenu();
		Host.Step();
		Assert.Equal(0, Application.loadedLevel);
		Host.Step();
		Menu.Mission1();
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelLoads_TeamRestartOfDesertTPReloadsLevel5ThroughTeamLoadingScreen_BootSceneGoesToLevel1()
	{
		Load(0);
		// The load does not happen on the first frame; within five more, level 5 is loaded and the
		// team map name is Desert_TP.
		TeamLoadingScreen.instance.ClickAsync(5);
		Host.Step();
		Assert.Equal(0, Application.loadedLevel);
		Host.Step(5);
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal("Desert_TP", GLOBALS.teamPlayMapName);

		GLOBALS.playerMode = "TeamPlayerMode";
		Host.Step();
		// In team mode the pause-menu restart goes through the team loading screen, which prints
		// its line before reloading level 5.
		LevelManager.instance.OnRestart_PauseMenuScreen();
		Host.Step();
		Assert.Contains("Loading Team Level 5", Output);
		Host.Step(5);
		Assert.Equal(5, Application.loadedLevel);

		// A boot object with GameStarter_UIManager loads level 1 on the next frame.
		Host.Build(() => Obj("Boot").AddComponent<GameStarter_UIManager>());
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EarnCoinsByVideo_OfflineSaysNotConnected_FinishedVideoAddsFiftyCoins()
	{
		Load(0);
		PlayerPrefs.SetInt("totalCoins", 200);
		Menu.OpenNotEnoughCoinsPopup();
		Menu.OpenWatchVideoPanel();
		Assert.False(Menu.notEnoughCoinsPanel.activeSelf);
		Assert.Equal("200", Menu.totalCoins_Text.text);

		// Offline, so the video request opens the dialog with the not-connected message.
		Menu.OnWatchVideo();
		Assert.True(Menu.dialogBox.activeSelf);
		Assert.StartsWith("You Are Not Connected!", Menu.msgDialogBox_Text.text);

		// A finished rewarded video adds 50, taking the saved 200 to 250, and puts the
		// congratulation in the dialog.
		UnityAd_Manager.instance.ShowRewarded_VideoAd_Unity();
		Assert.Equal(250, PlayerPrefs.GetInt("totalCoins"));
		Assert.StartsWith("Congratulations!", Menu.msgDialogBox_Text.text);
		Assert.Contains("You have earned 50 coins", Menu.msgDialogBox_Text.text);

		// Leaving the video panel refreshes the coin text in both stores.
		Menu.WatchVideoToAnyStore();
		Assert.False(Menu.watchVideoPanel.activeSelf);
		Assert.Equal("250", WeaponStoreManager.instance.totalCoinsTextWS.text);
		Assert.Equal("250", SupportingPlayerStoreManager.instance.totalCoinsTextSP.text);
	}

	[Fact]
	public void EarnCoinsByVideo_OnlineShowsTheChartboostVideo()
	{
		Load(0);
		Online();
		Menu.OpenWatchVideoPanel();

		// Online, so the Chartboost video is requested and no dialog opens.
		Menu.OnWatchVideo();

		Assert.Contains("[Chartboost] rewarded video at Default", Output);
		Assert.False(Menu.dialogBox.activeSelf);
		Assert.True(GLOBALS.isInternetAvailable);
	}

	[Fact]
	public void EarnCoinsByVideo_FinishedVideoRevivesFromTheDieMenu()
	{
		Load(1);
		GLOBALS.spawnCounter = 1;
		GLOBALS.isPlayerDie = true;
		GLOBALS.instance.ShowAdvertisement();

		// With the die menu open, the finished video revives the player and resets spawnCounter
		// instead of paying the 50 coins, so the saved total stays at 100.
		UnityAd_Manager.instance.ShowRewarded_VideoAd_Unity();

		Assert.False(GLOBALS.instance.playerDieMenu.activeSelf);
		Assert.False(GLOBALS.isPlayerDie);
		Assert.Equal(0, GLOBALS.spawnCounter);
		Assert.Equal(100, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void DialogBox_ShowsTheMessage_HidingRefreshesCoins()
	{
		Load(0);
		Menu.msgStringForDialogBox = "Hello";
		Menu.ShowDialogBox();
		Assert.True(Menu.dialogBox.activeSelf);
		Assert.Equal("Hello", Menu.msgDialogBox_Text.text);

		PlayerPrefs.SetInt("totalCoins", 321);
		// Hiding the dialog refreshes the coin text from the saved total.
		Menu.HideDialogBox();
		Assert.False(Menu.dialogBox.activeSelf);
		Assert.Equal("321", Menu.totalCoins_Text.text);
	}

	[Fact]
	public void CoinPurchases_StoredPricesShow_StoreAnswersUnpaid_CompletedPurchasePaysAndEndsAds()
	{
		// Product 2's stored price is shown; product 1 has none stored and shows "$ 1.99".
		PlayerPrefs.SetString("IAP_Product_2_Price", "EUR 3.49");
		Load(0);
		var iap = (IAP_UIManager_New)Object.FindObjectOfType(typeof(IAP_UIManager_New));
		Assert.Equal("$ 1.99", iap.product1_Price_Text.text);
		Assert.Equal("EUR 3.49", iap.product2_Price_Text.text);
		Online();

		// Online but unpaid: after a frame no coins are added and no dialog opens.
		iap.OnPurchase_1000_Coins();
		Host.Step();
		Assert.Equal(100, PlayerPrefs.GetInt("totalCoins"));
		Assert.False(Menu.dialogBox.activeSelf);

		// The purchased flag and isPurchase stand for a completed purchase. The next frame adds
		// 1000 (100 to 1100), makes the game ads-free, writes the total with a leading space and
		// clears isPurchase, so the payment is made once.
		IAPComboUI.is1000CoinsPurchased = true;
		IAPComboUI.instance.isPurchase = true;
		Host.Step();
		Assert.Equal(1100, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("isGameAdsFree"));
		Assert.Equal(" 1100", Menu.totalCoins_Text.text);
		Assert.False(IAPComboUI.instance.isPurchase);
	}

	[Fact]
	public void CoinPurchases_EachOfflineButtonShowsInternetNotAvailable()
	{
		Load(0);
		var iap = (IAP_UIManager_New)Object.FindObjectOfType(typeof(IAP_UIManager_New));
		System.Action[] buttons = { iap.OnPurchase_500_Coins, iap.OnPurchase_1000_Coins, iap.OnPurchase_2500_Coins,
			iap.OnPurchase_10000_Coins, iap.OnPurchase_250000_Coins, iap.OnInApp_Restore_Product };

		foreach (System.Action click in buttons)
		{
			// The dialog and its text are reset before each button, so each check sees the message
			// from that button alone.
			Menu.HideDialogBox();
			Menu.msgDialogBox_Text.text = "";
			click();
			Assert.True(Menu.dialogBox.activeSelf);
			Assert.StartsWith("Opps...Internet Not Available", Menu.msgDialogBox_Text.text);
		}
		// Offline, so every internet check failed and the flag stays false.
		Assert.False(GLOBALS.isInternetAvailable);
	}
}
