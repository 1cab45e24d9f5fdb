/*
 * At Awake, turns on the pistol loot object and, for each other weapon, its loot object only when
 * its PlayerPrefs flag equals exactly 1, the value OnBuyWeapon writes.
 */
using UnityEngine;

public class WeaponStoreUniversal : MonoBehaviour {

	public GameObject pistolLoot;
	public GameObject shotgunLoot;
	public GameObject machinegunLoot;
	public GameObject launcherLoot;
	public GameObject sniperLoot;

	void Awake () 
	{
		pistolLoot.SetActive (true);
		if (PlayerPrefs.GetInt ("isShotgunEquiped") == 1) 
		{
			shotgunLoot.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("isMachinegunEquiped") == 1) 
		{
			machinegunLoot.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("isLauncherEquiped") == 1) 
		{
			launcherLoot.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("isSniperEquiped") == 1) 
		{
			sniperLoot.SetActive (true);
		}
	}
}
