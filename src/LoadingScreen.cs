using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Shows a loading panel and fills loadingBar from the progress of an async scene load.
/// </summary>
public class LoadingScreen : MonoBehaviour 
{
	// Regular Variables
	public static LoadingScreen instance;		// Reference To LoadingScreen Class

	// Public Variables
	public Image loadingBar;					// Loading Bar Image
	public GameObject loadingScreen;			// Loading Screen GameObject
    public GameObject backButtonSP;             // Back Button Of Supporting Player Store

	// Private Variables
	private AsyncOperation async;				// Using AsyncOperation To Load Levels

	void Start ()
	{
		// instance is set in Start, not Awake, so code that runs in another object's Awake may
		// find it null.
		instance = this;
	}

	// Method To Start Loading Level With Loading Bar
	public void ClickAsync(int level)
	{
		loadingScreen.SetActive(true);							// Activate Loading Screen GameObject
		// The panel is activated before the coroutine starts so the bar is visible from the first
		// frame. The back button is hidden while the load runs.
		StartCoroutine(LoadLevelWithBar(level));				// Start Coroutine To Progress Loading Bar
        backButtonSP.SetActive(false);
		Debug.Log("Clicked On Button");
	}

	// Coroutine That Fills Loading ar And Loads Level After Completion
	IEnumerator LoadLevelWithBar(int level)
	{
		async = Application.LoadLevelAsync(level);				// Start Loading Scene Backgroung
		while(!async.isDone)									// When loading is complete, proceed
		{
			// Load Bar : Overlap loading bar until its fills out using progress of async variable not normal value 
			loadingBar.GetComponent<Image>().fillAmount = async.progress;
			yield return null;
			Debug.Log("Working on loading screen");
		}
	}
}
