/*
 * Runs a weapon shop screen. SelectWeapon swaps the visible weapon preview and the highlighted
 * button, then shows either a price with a buy button or "Equiped", depending on a per-weapon
 * PlayerPrefs flag. OnBuyWeapon charges coins for the weapon named in GLOBALS.currentWeaponName
 * and sets that weapon's flag, so a purchase applies to whatever was last selected. Coins are
 * stored in PlayerPrefs under "totalCoins" and are copied into GLOBALS.totalCoins only when
 * buying.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponStoreManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it is null for any caller that runs before this component has started.
	/// </summary>
	public static WeaponStoreManager instance;
	public Image pistolImage;
	public Image shotgunImage;
	public Image machinegunImage;
	public Image launcherImage;
	public Image sniperImage;
	public Button pistolButton;
	public Button shotgunButton;
	public Button machinegunButton;
	public Button launcherButton;
	public Button sniperButton;
	/// <summary>
	/// Holds the one preview that is shown. Each selection hides it before replacing it, so only
	/// one preview is active at a time.
	/// </summary>
	public Image currentWeaponImage;
	/// <summary>
	/// Holds the highlighted button. Its tint is reset to white before another button takes the
	/// highlight.
	/// </summary>
	public Button currentWeaponButton;
	public Text selectedWeaponPrice;
	public Text totalCoinsTextWS;
	public Button weaponBuyButton;

	void Start () 
	{
		instance = this;
		GLOBALS.currentWeaponName = "Pistol";
		// Seeding the tracked image and button with the pistol gives the first SelectWeapon call
		// something to hide and un-highlight.
		currentWeaponImage = pistolImage;
		currentWeaponImage.gameObject.SetActive (true);
		// The pistol flag is written as owned on every start, and OnBuyWeapon has no pistol
		// branch.
		PlayerPrefs.SetInt ("isPistolEquiped", 1);
		// GetInt returns 0 when the key was never written, so a new player's balance shows as 0.
		totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
		PlayerPrefs.Save ();

		selectedWeaponPrice.text = "Equiped"; 
		weaponBuyButton.gameObject.SetActive (false);

		currentWeaponButton = pistolButton;
		pistolButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
	}

	/// <summary>
	/// Names are compared exactly. An unmatched name still overwrites GLOBALS.currentWeaponName but
	/// leaves the preview, highlight and price as they were.
	/// </summary>
	public void SelectWeapon(string weaponName)
	{
		GLOBALS.currentWeaponName = weaponName;

		if (GLOBALS.currentWeaponName == "Pistol") 
		{
			currentWeaponImage.gameObject.SetActive (false);
			currentWeaponImage = pistolImage;
			currentWeaponImage.gameObject.SetActive (true);
			PlayerPrefs.SetInt ("isPistolEquiped", 1);
			PlayerPrefs.Save ();
			selectedWeaponPrice.text = "Equiped";
			weaponBuyButton.gameObject.SetActive (false);
			currentWeaponButton.GetComponent <Image>().color = Color.white;
			currentWeaponButton = pistolButton;
			currentWeaponButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
		}

		if (GLOBALS.currentWeaponName == "Shotgun") 
		{
			currentWeaponImage.gameObject.SetActive (false);
			currentWeaponImage = shotgunImage;
			currentWeaponImage.gameObject.SetActive (true);
			// A flag of 0, which is also what an unwritten key returns, means not yet bought, so
			// the price and buy button are shown. Any other value shows "Equiped".
			if (PlayerPrefs.GetInt ("isShotgunEquiped") == 0) 
			{
				selectedWeaponPrice.text = GLOBALS.shotGunPrice.ToString ();
				weaponBuyButton.gameObject.SetActive (true);
			}
			else 
			{
				selectedWeaponPrice.text = "Equiped";
				weaponBuyButton.gameObject.SetActive (false);
			}
			// The old highlight is reset before the field is reassigned. Otherwise the previous
			// button would stay tinted.
			currentWeaponButton.GetComponent <Image>().color = Color.white;
			currentWeaponButton = shotgunButton;
			currentWeaponButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
		}

		if (GLOBALS.currentWeaponName == "Machinegun") 
		{
			currentWeaponImage.gameObject.SetActive (false);
			currentWeaponImage = machinegunImage;
			currentWeaponImage.gameObject.SetActive (true);
			if (PlayerPrefs.GetInt ("isMachinegunEquiped") == 0) 
			{
				selectedWeaponPrice.text = GLOBALS.machinegunPrice.ToString ();
				weaponBuyButton.gameObject.SetActive (true);
			}
			else 
			{
				selectedWeaponPrice.text = "Equiped";
				weaponBuyButton.gameObject.SetActive (false);
			}
			currentWeaponButton.GetComponent <Image>().color = Color.white;
			currentWeaponButton = machinegunButton;
			currentWeaponButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
		}

		if (GLOBALS.currentWeaponName == "Launcher") 
		{
			currentWeaponImage.gameObject.SetActive (false);
			currentWeaponImage = launcherImage;
			currentWeaponImage.gameObject.SetActive (true);
			if (PlayerPrefs.GetInt ("isLauncherEquiped") == 0) 
			{
				selectedWeaponPrice.text = GLOBALS.launcherPrice.ToString ();
				weaponBuyButton.gameObject.SetActive (true);
			} 
			else 
			{
				selectedWeaponPrice.text = "Equiped";
				weaponBuyButton.gameObject.SetActive (false);
			}
			currentWeaponButton.GetComponent <Image>().color = Color.white;
			currentWeaponButton = launcherButton;
			currentWeaponButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
		}

		if (GLOBALS.currentWeaponName == "Sniper") 
		{
			currentWeaponImage.gameObject.SetActive (false);
			currentWeaponImage = sniperImage;
			currentWeaponImage.gameObject.SetActive (true);
			if (PlayerPrefs.GetInt ("isSniperEquiped") == 0) 
			{
				selectedWeaponPrice.text = GLOBALS.sniperPrice.ToString ();
				weaponBuyButton.gameObject.SetActive (true);
			}
			else 
			{
				selectedWeaponPrice.text = "Equiped";
				weaponBuyButton.gameObject.SetActive (false);
			}
			currentWeaponButton.GetComponent <Image>().color = Color.white;
			currentWeaponButton = sniperButton;
			currentWeaponButton.GetComponent <Image>().color = new Color (0.9f, 0.6f, 0.5f);
		}
	}

	/// <summary>
	/// Acts only while the selected weapon's flag is 0, so pressing again after buying does
	/// nothing.
	/// </summary>
	public void OnBuyWeapon()
	{
		// The balance is reread from PlayerPrefs so the comparison uses the stored value.
		GLOBALS.totalCoins = PlayerPrefs.GetInt ("totalCoins");

		if (GLOBALS.currentWeaponName == "Shotgun") 
		{
			if (PlayerPrefs.GetInt ("isShotgunEquiped") == 0) 
			{
				// A price equal to the balance is allowed. With a price of 100, a balance of 100
				// becomes 0, and a balance of 250 becomes 150.
				if (GLOBALS.shotGunPrice <= GLOBALS.totalCoins)
				{
					GLOBALS.totalCoins = GLOBALS.totalCoins - GLOBALS.shotGunPrice;
					PlayerPrefs.SetInt ("totalCoins", GLOBALS.totalCoins);
					PlayerPrefs.SetInt ("isShotgunEquiped", 1);
					totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
					// Saving after both the coin write and the flag write persists them together.
					PlayerPrefs.Save ();
					selectedWeaponPrice.text = "Equiped";
					weaponBuyButton.gameObject.SetActive (false);
				}
				else 
				{
					// Nothing is deducted, and LevelManager shows the popup.
					LevelManager.instance.OpenNotEnoughCoinsPopup ();
				}
			}
		}

		else if (GLOBALS.currentWeaponName == "Machinegun") 
		{
			if (PlayerPrefs.GetInt ("isMachinegunEquiped") == 0) 
			{
				if (GLOBALS.machinegunPrice <= GLOBALS.totalCoins)
				{
					GLOBALS.totalCoins = GLOBALS.totalCoins - GLOBALS.machinegunPrice;
					PlayerPrefs.SetInt ("totalCoins", GLOBALS.totalCoins);
					PlayerPrefs.SetInt ("isMachinegunEquiped", 1);
					totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
					PlayerPrefs.Save ();
					selectedWeaponPrice.text = "Equiped";
					weaponBuyButton.gameObject.SetActive (false);
				}
				else 
				{
					LevelManager.instance.OpenNotEnoughCoinsPopup ();
				}
			}
		}

		else if (GLOBALS.currentWeaponName == "Launcher") 
		{
			if (PlayerPrefs.GetInt ("isLauncherEquiped") == 0) 
			{
				if (GLOBALS.launcherPrice <= GLOBALS.totalCoins)
				{
					GLOBALS.totalCoins = GLOBALS.totalCoins - GLOBALS.launcherPrice;
					PlayerPrefs.SetInt ("totalCoins", GLOBALS.totalCoins);
					PlayerPrefs.SetInt ("isLauncherEquiped", 1);
					totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
					PlayerPrefs.Save ();
					selectedWeaponPrice.text = "Equiped";
					weaponBuyButton.gameObject.SetActive (false);
				}
				else 
				{
					LevelManager.instance.OpenNotEnoughCoinsPopup ();
				}
			}
		}

		else if (GLOBALS.currentWeaponName == "Sniper") 
		{
			if (PlayerPrefs.GetInt ("isSniperEquiped") == 0) 
			{
				if (GLOBALS.sniperPrice <= GLOBALS.totalCoins)
				{
					GLOBALS.totalCoins = GLOBALS.totalCoins - GLOBALS.sniperPrice;
					PlayerPrefs.SetInt ("totalCoins", GLOBALS.totalCoins);
					PlayerPrefs.SetInt ("isSniperEquiped", 1);
					totalCoinsTextWS.text = string.Empty + PlayerPrefs.GetInt ("totalCoins");
					PlayerPrefs.Save ();
					selectedWeaponPrice.text = "Equiped";
					weaponBuyButton.gameObject.SetActive (false);
				}
				else 
				{
					LevelManager.instance.OpenNotEnoughCoinsPopup ();
				}
			}
		}
	}
}
