using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Helper-soldier shop, the twin of WeaponStoreManager. Ownership is kept in PlayerPrefs keys such as
/// "isSoldierEquiped" (1 means owned), the keys GameManager reads.
/// </summary>
public class SupportingPlayerStoreManager : MonoBehaviour {

	public static SupportingPlayerStoreManager instance;
	public Image soldierImage;
	public Image srSoldierImage;
	public Image majorImage;
	public Image generalImage;
	public Button soldierButton;
	public Button srSoldierButton;
	public Button majorButton;
	public Button generalButton;
	public Image currentPlayerImage;
	public Button currentPlayerButton;
	public Text selectedPlayerPrice;
	public Text totalCoinsTextSP;
	public Button playerBuyButton;

	void Start () 
	{
		instance = this;
		totalCoinsTextSP.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
	}

	/// <summary>
	/// Called with "Soldier", "SRSoldier", "Major" or "General". Any other name is still stored in
	/// GLOBALS.currentSupportingPlayerName but leaves the display unchanged.
	/// </summary>
	public void SelectSupportingPlayer(string playerName)
	{
		GLOBALS.currentSupportingPlayerName = playerName;

		if (playerName == "Soldier") 
		{
			ShowSupportingPlayer (soldierImage, soldierButton);
		}
		else if (playerName == "SRSoldier") 
		{
			ShowSupportingPlayer (srSoldierImage, srSoldierButton);
		}
		else if (playerName == "Major") 
		{
			ShowSupportingPlayer (majorImage, majorButton);
		}
		else if (playerName == "General") 
		{
			ShowSupportingPlayer (generalImage, generalButton);
		}
	}

	void ShowSupportingPlayer(Image playerImage, Button playerButton)
	{
		// Nothing is selected before the first choice, so there may be no image or button to reset.
		if (currentPlayerImage != null)
		{
			currentPlayerImage.gameObject.SetActive (false);
		}
		currentPlayerImage = playerImage;
		currentPlayerImage.gameObject.SetActive (true);

		if (PlayerPrefs.GetInt (EquipedKey ()) == 0) 
		{
			selectedPlayerPrice.text = Price ().ToString ();
			playerBuyButton.gameObject.SetActive (true);
		}
		else 
		{
			selectedPlayerPrice.text = "Equiped";
			playerBuyButton.gameObject.SetActive (false);
		}

		if (currentPlayerButton != null)
		{
			currentPlayerButton.GetComponent <Image>().color = Color.white;
		}
		currentPlayerButton = playerButton;
		currentPlayerButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
	}

	/// <summary>
	/// Buys the helper last passed to SelectSupportingPlayer. Nothing happens for a helper already
	/// owned.
	/// </summary>
	public void OnBuySupportingPlayer()
	{
		// Reload coins from PlayerPrefs so the saved value decides the purchase.
		GLOBALS.totalCoins = PlayerPrefs.GetInt ("totalCoins");

		if (EquipedKey () == null || PlayerPrefs.GetInt (EquipedKey ()) != 0) 
		{
			return;
		}

		if (Price () <= GLOBALS.totalCoins)
		{
			GLOBALS.totalCoins = GLOBALS.totalCoins - Price ();
			PlayerPrefs.SetInt ("totalCoins", GLOBALS.totalCoins);
			PlayerPrefs.SetInt (EquipedKey (), 1);
			totalCoinsTextSP.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
			PlayerPrefs.Save ();
			selectedPlayerPrice.text = "Equiped";
			playerBuyButton.gameObject.SetActive (false);
		}
		else 
		{
			LevelManager.instance.OpenNotEnoughCoinsPopup ();
		}
	}

	// The PlayerPrefs key that GameManager reads for the selected helper.
	string EquipedKey()
	{
		switch (GLOBALS.currentSupportingPlayerName)
		{
			case "Soldier": return "isSoldierEquiped";
			case "SRSoldier": return "isSRSoldierEquiped";
			case "Major": return "isMajorEquiped";
			case "General": return "isGeneralEquiped";
		}
		return null;
	}

	int Price()
	{
		switch (GLOBALS.currentSupportingPlayerName)
		{
			case "Soldier": return GLOBALS.soldierPrice;
			case "SRSoldier": return GLOBALS.sr_soldierPrice;
			case "Major": return GLOBALS.majorPrice;
		}
		return GLOBALS.generalPrice;
	}
}
