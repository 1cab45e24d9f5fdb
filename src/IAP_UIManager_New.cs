/*
 * Shows prices for five coin packs on their buttons and passes purchase and restore taps to
 * IAPComboUI, but only after LevelManager's internet check passes; otherwise it shows
 * LevelManager's dialog box. Results come back through IAPComboUI's instance flag isPurchase and
 * its static per-pack flags. Update polls isPurchase every frame and calls UpdateCoins, which adds
 * each flagged pack to the "totalCoins" PlayerPrefs value, marks the game ad-free and refreshes
 * LevelManager's coin text. Start needs IAPComboUI.instance to exist already.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAP_UIManager_New : MonoBehaviour 
{
	// References to buttons' Text components
	public Text product1_Price_Text;                                                   // Reference to buy 500 IAP Product Coins Button
	public Text product2_Price_Text;                                                   // Reference to buy 1000 IAP Product Coins Button
	public Text product3_Price_Text;                                                   // Reference to buy 2500 IAP Product Coins Button
	public Text product4_Price_Text;                                                   // Reference to buy 10000 IAP Product Coins Button
	public Text product5_Price_Text;                                                   // Reference to buy 250000 IAP Product Coins Button

	void Start () 
	{
        // The product list is requested first, and the price texts are then filled from
        // PlayerPrefs straight away; any key still empty at that point shows its fixed fallback
        // price.
        IAPComboUI.instance.GetAllProductList();
        
        Display_Product_Price();

        print("Start Of IAP_UIManager");

		// The static pack flags keep their values across scene loads, so all five are cleared
		// here; this stops a leftover flag from granting coins the next time isPurchase is raised.
		bool isPurchase = false;
		IAPComboUI.is250000CoinsPurchased = isPurchase;
		IAPComboUI.is10000CoinsPurchased = isPurchase;
		IAPComboUI.is2500CoinsPurchased = isPurchase;
		IAPComboUI.is1000CoinsPurchased = isPurchase;
		IAPComboUI.is500CoinsPurchased = isPurchase;
	}

	void Update () 
	{
		// isPurchase is reset right after UpdateCoins, so each signal is handled once. For
		// example, with is1000CoinsPurchased set, the next frame adds 1000 and clears both flags.
		if(IAPComboUI.instance.isPurchase)
		{
			UpdateCoins();
			IAPComboUI.instance.isPurchase = false;
		}
	}

	/// <summary>
	/// PlayerPrefs.GetString returns an empty string for a missing key, so that case picks the
	/// fallback. For example, if "IAP_Product_3_Price" was never stored, the third button shows "$
	/// 3.99".
	/// </summary>
	public void Display_Product_Price()
	{
		print("Display Product Price");
		// Specify the product's purchase price in the corresponding Text component
		if(PlayerPrefs.GetString("IAP_Product_1_Price") == string.Empty)
		{
			product1_Price_Text.text = "$ 1.99";
		}
		else
		{
			product1_Price_Text.text = PlayerPrefs.GetString("IAP_Product_1_Price");
		}

		if(PlayerPrefs.GetString("IAP_Product_2_Price") == string.Empty)
		{
			product2_Price_Text.text = "$ 2.99";
		}
		else
		{
			product2_Price_Text.text = PlayerPrefs.GetString("IAP_Product_2_Price");
		}

		if(PlayerPrefs.GetString("IAP_Product_3_Price") == string.Empty)
		{
			product3_Price_Text.text = "$ 3.99";
		}
		else
		{
			product3_Price_Text.text = PlayerPrefs.GetString("IAP_Product_3_Price");
		}

		if(PlayerPrefs.GetString("IAP_Product_4_Price") == string.Empty)
		{
			product4_Price_Text.text = "$ 5.99";
		}
		else
		{
			product4_Price_Text.text = PlayerPrefs.GetString("IAP_Product_4_Price");
		}

		if(PlayerPrefs.GetString("IAP_Product_5_Price") == string.Empty)
		{
			product5_Price_Text.text = "$ 9.99";
		}
		else
		{
			product5_Price_Text.text = PlayerPrefs.GetString("IAP_Product_5_Price");
		}
	}

	/// <summary>
	/// CheckInternetAvailability makes a synchronous web request, so the tap handler waits for it.
	/// The message is assigned before ShowDialogBox because that method copies
	/// msgStringForDialogBox into the dialog text.
	/// </summary>
	public void OnPurchase_500_Coins()
	{
        if(LevelManager.instance.CheckInternetAvailability())
        {
            IAPComboUI.instance.OnBuy500Coins();
            Debug.Log("On Buy 500 Coins");
        }
        else
        {
            LevelManager.instance.msgStringForDialogBox = "Opps...Internet Not Available" + System.Environment.NewLine + System.Environment.NewLine + "Please, Turn On Internet.";
            LevelManager.instance.ShowDialogBox();
        }
	}

	/// <summary>
	/// Same guard as the 500 pack; only the IAPComboUI call differs.
	/// </summary>
	public void OnPurchase_1000_Coins()
	{
        if(LevelManager.instance.CheckInternetAvailability())
        {
            IAPComboUI.instance.OnBuy1000Coins();
        }
        else
        {
            LevelManager.instance.msgStringForDialogBox = "Opps...Internet Not Available" + System.Environment.NewLine + System.Environment.NewLine + "Please, Turn On Internet.";
            LevelManager.instance.ShowDialogBox();
        }
	}

	public void OnPurchase_2500_Coins()
	{
        if(LevelManager.instance.CheckInternetAvailability())
        {
            IAPComboUI.instance.OnBuy2500Coins();
        }
        else
        {
            LevelManager.instance.msgStringForDialogBox = "Opps...Internet Not Available" + System.Environment.NewLine + System.Environment.NewLine + "Please, Turn On Internet.";
            LevelManager.instance.ShowDialogBox();
        }
	}

	public void OnPurchase_10000_Coins()
	{
        if(LevelManager.instance.CheckInternetAvailability())
        {
            IAPComboUI.instance.OnBuy10000Coins();
        }
        else
        {
            LevelManager.instance.msgStringForDialogBox = "Opps...Internet Not Available" + System.Environment.NewLine + System.Environment.NewLine + "Please, Turn On Internet.";
            LevelManager.instance.ShowDialogBox();
        }
	}

	public void OnPurchase_250000_Coins()
	{
        if(LevelManager.instance.CheckInternetAvailability())
        {
            IAPComboUI.instance.OnBuy250000Coins();
        }
        else
        {
            LevelManager.instance.msgStringForDialogBox = "Opps...Internet Not Available" + System.Environment.NewLine + System.Environment.NewLine + "Please, Turn On Internet.";
            LevelManager.instance.ShowDialogBox();
        }
	}

    /// <summary>
    /// Restore goes through the same internet guard as the purchases.
    /// </summary>
    public void OnInApp_Restore_Product()
    {
        if(LevelManager.instance.CheckInternetAvailability())
        {
            IAPComboUI.instance.OnRestoreProduct();
        }
        else
        {
            LevelManager.instance.msgStringForDialogBox = "Opps...Internet Not Available" + System.Environment.NewLine + System.Environment.NewLine + "Please, Turn On Internet.";
            LevelManager.instance.ShowDialogBox();
        }
    }

	/// <summary>
	/// Each pack block re-reads "totalCoins", adds its amount and writes it back, so several flags
	/// set together add up. For example, a stored 100 with the 500 and 2500 flags set becomes 600
	/// and then 3100.
	/// </summary>
	public void UpdateCoins()
	{
		if(IAPComboUI.is500CoinsPurchased)
		{
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			GLOBALS.totalCoins += 500;
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);

			Debug.Log("Total Coins After Purchase : " + PlayerPrefs.GetInt("totalCoins").ToString());

			IAPComboUI.is500CoinsPurchased = false;
			// Buying any coin pack also sets "isGameAdsFree" to 1.
			PlayerPrefs.SetInt("isGameAdsFree", 1);
		}

		if(IAPComboUI.is1000CoinsPurchased)
		{
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			GLOBALS.totalCoins += 1000;
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);

			IAPComboUI.is1000CoinsPurchased = false;
			PlayerPrefs.SetInt("isGameAdsFree", 1);
		}

		if(IAPComboUI.is2500CoinsPurchased)
		{
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			GLOBALS.totalCoins += 2500;
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);

			IAPComboUI.is2500CoinsPurchased = false;
			PlayerPrefs.SetInt("isGameAdsFree", 1);
		}

		if(IAPComboUI.is10000CoinsPurchased)
		{
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			GLOBALS.totalCoins += 10000;
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);

			IAPComboUI.is10000CoinsPurchased = false;
			PlayerPrefs.SetInt("isGameAdsFree", 1);
		}

		if(IAPComboUI.is250000CoinsPurchased)
		{
			GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
			GLOBALS.totalCoins += 250000;
			PlayerPrefs.SetInt("totalCoins", GLOBALS.totalCoins);

			IAPComboUI.is250000CoinsPurchased = false;
			PlayerPrefs.SetInt("isGameAdsFree", 1);
		}

		// This re-read runs even when no flag was set, so every call refreshes the coin label from
		// the stored value.
		GLOBALS.totalCoins = PlayerPrefs.GetInt("totalCoins");
		LevelManager.instance.totalCoins_Text.text = " " + GLOBALS.totalCoins;
	}
}
