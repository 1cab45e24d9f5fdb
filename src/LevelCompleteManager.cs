using UnityEngine;
using UnityEngine.UI;

public class LevelCompleteManager : MonoBehaviour 
{
	public Text totalEnemyKilled;				// Total Enemy Killed
	public Text totalLevelCoins;				// Total Level Coins

	void FixedUpdate () 
	{
		// Set Text Value Of Enemies Killed And Koins
		totalEnemyKilled.text = GLOBALS.killedEnemyCounter.ToString();
		// This is recomputed every physics step, so the labels track the GLOBALS counters. The sum
		// equals what OpenMissionCompleteMenu adds to the saved total.
		totalLevelCoins.text = (GLOBALS.killedEnemyCoins + GLOBALS.hostagesCoins + GLOBALS.levelBonusCoins).ToString();
	}
}
