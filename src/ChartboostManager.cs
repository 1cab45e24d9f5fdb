/*
 * Sends ad requests from game screens to the Chartboost SDK. Each public method logs a line and
 * asks Chartboost to show an interstitial, the More Apps page or a rewarded video at a fixed
 * location. Other scripts reach it through the static instance. That field is only set in Start,
 * so calls made before Start runs find it null.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostManager : MonoBehaviour
{
	public static ChartboostManager instance;

	// Use this for initialization
	void Start ()
	{
		// If several managers exist, the one whose Start runs last becomes the shared instance.
		instance = this;
	}

	public void ShowInterstital_StartUp ()
	{
		print("Show Interstital On StartUp Screen");
		Chartboost.showInterstitial (CBLocation.Startup);
	}

	public void ShowInterstital_MainMenu ()
	{
		print("Show Interstital On MainMenu Screen");
		Chartboost.showInterstitial (CBLocation.MainMenu);
	}

	public void ShowInterstital_Gamepaly ()
	{
		print("Show Interstital On Gameplay Screen");
		Chartboost.showInterstitial (CBLocation.GameScreen);
	}

	public void ShowInterstital_Pause()
	{
		print ("Show Interstital Pause Screen");
		Chartboost.showInterstitial (CBLocation.Pause);
	}

	public void ShowInterstital_GameOver ()
	{
		print("Show Interstital On GameOver Screen");
		Chartboost.showInterstitial (CBLocation.GameOver);
	}

	public void ShowMoreApps(){
		print ("Show MoreApps");
		Chartboost.showMoreApps(CBLocation.Default);
	}

	public void ShowRewardedVideo()
	{
		// Only the rewarded video checks connectivity; the other ad calls go to Chartboost
		// directly.
		if(LevelManager.instance.CheckInternetAvailability())
		{
			print("Internet is Available...");
			print("Show Rewarded Video");
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
		else
		{
			print("Internet Not Available...Please Turn on...");
			// The message is stored on LevelManager before ShowDialogBox is called.
			LevelManager.instance.msgStringForDialogBox = "You Are Not Connected! "+System.Environment.NewLine+"Please, Connect Your Phone.";
			LevelManager.instance.ShowDialogBox();
		}
	}
}
