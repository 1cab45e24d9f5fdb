using UnityEngine;

public class TeamLoadingScreen : MonoBehaviour 
{
	// Regular Variables
	public static TeamLoadingScreen instance;		// Reference To TeamLoadingScreen Class

	void Start ()
	{
		instance = this;
	}

	// Method To Start Loading Team Level In Background, Without Loading Bar
	public void ClickAsync(int level)
	{
		// Keep Team Map Name, Read By LevelManager.OnRestart_PauseMenuScreen
		if(level == 5)
		{
			GLOBALS.teamPlayMapName = "Desert_TP";
		}
		else if(level == 6)
		{
			GLOBALS.teamPlayMapName = "CS_TP";
		}

		Application.LoadLevelAsync(level);						// Start Loading Scene Background
		Debug.Log("Loading Team Level " + level);
	}
}
