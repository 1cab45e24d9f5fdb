/*
 * Wraps the Unity Ads API. It initializes the ads service when the component starts, plays a plain
 * video ad on request, and plays a rewarded video whose completion callback revives the player or
 * grants coins. Other scripts reach these methods through the static instance set in Start, so
 * calls made before Start finds a null instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAd_Manager : MonoBehaviour
{
    public static UnityAd_Manager instance;
    bool testMode = false;
    string gameID = "YOUR_UNITY_ADS_GAME_ID";

    void Start()
    {
        instance = this;
        Init_Ad_Unity();
    }

    public void Init_Ad_Unity()
    {
        Advertisement.Initialize(gameID, testMode);
    }

    public void ShowVideoAd_Unity()
    {
        // The ad is shown only when one is loaded and none is already playing; otherwise the call
        // does nothing.
        if (Advertisement.isReady() && !Advertisement.isShowing)
        {
            Advertisement.Show();
        }
    }

    static System.Action<ShowResult> js;
    public void ShowRewarded_VideoAd_Unity()
    {
        // The callback runs after the ad closes. Only Finished changes game state; Failed and
        // Skipped just log.
        Advertisement.Show("rewardedVideoZone", new ShowOptions() { resultCallback = (ShowResult result) =>
        {
            Debug.Log("Sud Call Back : "+ result);
            switch(result)
            {
                case ShowResult.Finished:
                Debug.Log("UnityAd Rewarded video successfully finished, So give you reward now 1500 coins...");
                //unity ad close action script start----
                    if (PlayerDieMenuStartBoolLogic.playerDieMenuIs)
                    {
                        // Hiding the death menu and clearing the spawn counter and death flag lets
                        // play resume where it stopped.
                        GLOBALS.instance.playerDieMenu.SetActive(false);
                        GLOBALS.spawnCounter = 0;
                        GLOBALS.isPlayerDie = false;
                        if (GLOBALS.playerMode == "TeamPlayerMode")
                        {
                        // In team mode, each of the four GameManager supporting players is moved
                        // to the position of its GLOBALS counterpart.
                        GameManager.instance.supportingPlayerMachinegun.transform.position = GLOBALS.instance.supportingPlayerMachinegun.transform.position;
                        GameManager.instance.supportingPlayerRifle.transform.position = GLOBALS.instance.supportingPlayerRifle.transform.position;
                        GameManager.instance.supportingPlayerShotgun.transform.position = GLOBALS.instance.supportingPlayerShotgun.transform.position;
                        GameManager.instance.supportingPlayerSniper.transform.position = GLOBALS.instance.supportingPlayerSniper.transform.position;
                        }

                     }

                    // Coins are granted only while the watch-video panel is open, and this check
                    // is independent of the revive branch above, so one finished ad can do both.
                    if (LevelManager.instance.watchVideoPanel.activeSelf)
                    {
                        // The total is reloaded from PlayerPrefs before adding, so the reward
                        // builds on the saved value; for example, 2000 saved plus a reward of 500
                        // stores 2500.
                        GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
                        GLOBALS.totalCoins += GLOBALS.watchVideoRewardedCoins;
                        PlayerPrefs.SetInt("totalCoins",GLOBALS.totalCoins);
                        PlayerPrefs.Save();
                        LevelManager.instance.msgStringForDialogBox = "Congratulations!" + System.Environment.NewLine + System.Environment.NewLine +
                        "You have earned " + GLOBALS.watchVideoRewardedCoins.ToString() + " coins" + System.Environment.NewLine + System.Environment.NewLine + "Let's play, Enjoy!!!";
                        LevelManager.instance.ShowDialogBox();
                    }
                
                //unity ad close action script end----
                break;
                case ShowResult.Failed:
                Debug.Log("Video Is Not Available On Server... Please Try After Sometime.");
                break;
                case ShowResult.Skipped:
                Debug.Log("Video Is Skipped...");
                break;
            }
            return;
        } });
    }

}
