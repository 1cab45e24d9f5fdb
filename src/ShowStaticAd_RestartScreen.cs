/*
 * Each time this object is enabled, increments the global die-menu counter and reports the new
 * value to the log and the player HUD.
 */
using UnityEngine;

public class ShowStaticAd_RestartScreen : MonoBehaviour 
{
	public void OnEnable ()
    {
        GLOBALS.playerDieMenuCounter++;
        Debug.Log("Player Die Menu Counter Is Now : " + GLOBALS.playerDieMenuCounter);
        vp_FPPlayerEventHandler.instance.HUDText.Send("Player Die menu Counter is " + GLOBALS.playerDieMenuCounter);
    }
}
