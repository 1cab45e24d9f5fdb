using UnityEngine;

public class StaticAdsManager : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Use player die menu counter to track lives, and display interstitial after 2 lives.
        if (GLOBALS.playerDieMenuCounter >= 2)
        {
            // Resetting after showing means one ad per two deaths, not one every frame.
            ChartboostManager.instance.ShowInterstital_StartUp();
            GLOBALS.playerDieMenuCounter = 0;
        }

    }
}
