/*
 * When a collider enters the trigger, shows the pistol loot and the loot of each weapon whose
 * equipped flag in PlayerPrefs is 1, then disables this component.
 */
using UnityEngine;

public class AmmoStorePickup : MonoBehaviour {
    public GameObject pistolLoot;
    public GameObject shotgunLoot;
    public GameObject machinegunLoot;
    public GameObject launcherLoot;
    public GameObject sniperLoot;

    // Use this for initialization
    void Start () {
	
	}
	

    void OnTriggerEnter(Collider col)
    {
        // The pistol loot is shown regardless of any flag.
        pistolLoot.SetActive(true);

        if (PlayerPrefs.GetInt("isShotgunEquiped") == 1)
        {
            shotgunLoot.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isMachinegunEquiped") == 1)
        {
            machinegunLoot.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isLauncherEquiped") == 1)
        {
            launcherLoot.SetActive(true);
        }
        if (PlayerPrefs.GetInt("isSniperEquiped") == 1)
        {
            sniperLoot.SetActive(true);
        }
        // Any collider entering the trigger runs this method, not only the player.
        gameObject.GetComponent<AmmoStorePickup>().enabled = false;
    }

}
