/*
 * Drives a map-selection screen: the chosen map name is stored in GLOBALS.currentMapName, one
 * preview image is shown at a time and the chosen button is tinted. SelectMap is wired to the
 * buttons and swaps the shown image and tint, and OnPlay turns the stored name into a scene build
 * index for LoadingScreen. Start must run before SelectMap, because SelectMap first hides and
 * untints the current image and button that Start assigns.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPLevelmanager : MonoBehaviour {

	public Image desertMapImage;
	public Image officeMapImage;
	public Image tunnelMapImage;
	public Image csMapImage;

	public Button desertMapButton;
	public Button officeMapButton;
	public Button tunnelMapButton;
	public Button csMapButton;

	/// <summary>
	/// Only one preview image is active and only one button is tinted at a time; these hold the
	/// pair that the next selection undoes.
	/// </summary>
	public Image currentImage;
	public Button currentButton;

	void Start () {

		GLOBALS.currentMapName = "Desert";

		currentImage = desertMapImage;

		currentImage.gameObject.SetActive (true);

		currentButton = desertMapButton;
		desertMapButton.GetComponent<Image> ().color = new Color (0.9f,0.6f,0.5f, 1);
	}

	/// <summary>
	/// Names other than "Desert", "Office", "Tunnel" and "CS" are still stored but leave the image
	/// and tint unchanged. Picking the map already shown hides and re-shows the same image.
	/// </summary>
	public void SelectMap(string levelName)
	{
		GLOBALS.currentMapName = levelName;
		Debug.Log ("CURRENT MAP NAME : " + GLOBALS.currentMapName);

		if (GLOBALS.currentMapName == "Desert") 
		{
			currentImage.gameObject.SetActive (false);

			currentImage = desertMapImage;

			currentImage.gameObject.SetActive (true);
			currentButton.GetComponent<Image> ().color = Color.white;

			currentButton = desertMapButton;
			currentButton.GetComponent<Image> ().color = new Color (0.9f,0.6f,0.5f, 1);
		}

		if (GLOBALS.currentMapName == "Office") 
		{
			currentImage.gameObject.SetActive (false);

			currentImage = officeMapImage;

			currentImage.gameObject.SetActive (true);
			currentButton.GetComponent<Image> ().color = Color.white;
			currentButton = officeMapButton;
			currentButton.GetComponent<Image> ().color = new Color (0.9f,0.6f,0.5f, 1);
		}


		if (GLOBALS.currentMapName == "Tunnel") 
		{
			currentImage.gameObject.SetActive (false);

			currentImage = tunnelMapImage;

			currentImage.gameObject.SetActive (true);
			currentButton.GetComponent<Image> ().color = Color.white;
			currentButton = tunnelMapButton;
			currentButton.GetComponent<Image> ().color = new Color (0.9f,0.6f,0.5f, 1);
		}

		if (GLOBALS.currentMapName == "CS") 
		{
			currentImage.gameObject.SetActive (false);

			currentImage = csMapImage;

			currentImage.gameObject.SetActive (true);
			currentButton.GetComponent<Image> ().color = Color.white;
			currentButton = csMapButton;
			currentButton.GetComponent<Image> ().color = new Color (0.9f,0.6f,0.5f, 1);
		}

	}

	public void OnPlay()
	{
		if (GLOBALS.isBannerAdRunning) 
		{
			AdMobManager.instance.HideBannerAd_AdMob();
		}

		// Maps go to build indices Desert 1, Office 2, Tunnel 3 and CS 4; any other stored name
		// loads nothing.
		if (GLOBALS.currentMapName == "Desert") 
		{
			LoadingScreen.instance.ClickAsync(1);
		}

		if (GLOBALS.currentMapName == "Office") 
		{
			LoadingScreen.instance.ClickAsync(2);
		}


		if (GLOBALS.currentMapName == "Tunnel") 
		{
			LoadingScreen.instance.ClickAsync(3);
		}

		if (GLOBALS.currentMapName == "CS") 
		{
			LoadingScreen.instance.ClickAsync(4);
		}


	}
}
