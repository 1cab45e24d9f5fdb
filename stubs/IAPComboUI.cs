// Stand-in for the in-app store plug-in that the game's scripts call: no store is reached and it
// always answers unpaid. It lists no product, completes no purchase and restores nothing; only a
// test's own code sets the purchase flags.
using UnityEngine;

public class IAPComboUI : MonoBehaviour
{
	public static IAPComboUI instance;
	public static bool is500CoinsPurchased;
	public static bool is1000CoinsPurchased;
	public static bool is2500CoinsPurchased;
	public static bool is10000CoinsPurchased;
	public static bool is250000CoinsPurchased;
	// Set once a purchase completes, for the game to pay out.
	public bool isPurchase;

	void Awake()
	{
		instance = this;
	}

	public void GetAllProductList() { Debug.Log("[Store] no product list: the store is not reached"); }
	public void OnBuy500Coins() { Unpaid(500); }
	public void OnBuy1000Coins() { Unpaid(1000); }
	public void OnBuy2500Coins() { Unpaid(2500); }
	public void OnBuy10000Coins() { Unpaid(10000); }
	public void OnBuy250000Coins() { Unpaid(250000); }
	public void OnRestoreProduct() { Debug.Log("[Store] nothing restored"); }

	void Unpaid(int coins)
	{
		Debug.Log("[Store] the purchase of " + coins + " coins is not paid");
	}
}
