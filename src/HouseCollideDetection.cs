/*
 * Switches off the RAIN entity of a supporting player while this collider is inside that player's
 * tagged position trigger, and switches it back on when the collider leaves. The four
 * supporting-player objects are copied from HouseCollideManager in Start, so the manager's fields
 * decide which objects are affected and any inspector values here are replaced. Each tag maps to
 * one player: sniper, shotgun, machinegun and rifle.
 */
using UnityEngine;
using RAIN.Entities;

public class HouseCollideDetection : MonoBehaviour {

	[Tooltip("Add Sniper Entity Here")]
	public GameObject sniperEntity;
	public GameObject shotgunEntity;
	public GameObject machinegunEntity;
	public GameObject rifleEntity;

	void Start ()
	{
		// HouseCollideManager.instance is set in the manager's Awake, which runs before any Start.
		sniperEntity = HouseCollideManager.instance.supportingSniper;
		shotgunEntity = HouseCollideManager.instance.supportingShotgun;
		machinegunEntity = HouseCollideManager.instance.supportingMachinegun;
		rifleEntity = HouseCollideManager.instance.supportingRifle;
	}

	/// <summary>
	/// Tags are tested independently; a collider with none of the four tags changes nothing. The
	/// EntityRig is searched for on the object and its children on every event.
	/// </summary>
	void OnTriggerEnter (Collider col) 
	{
		if (col.gameObject.tag == "SP1_Pos_Sniper") 
		{
			EntityRig sniperScript = sniperEntity.GetComponentInChildren<EntityRig>(); 
			sniperScript.Entity.IsActive = false;
			Debug.Log("Sniper Pos : " + sniperScript.Entity.IsActive);
		}

		if (col.gameObject.tag == "SP2_Pos_Shotgun") 
		{
			EntityRig shotgunScript = shotgunEntity.GetComponentInChildren<EntityRig>(); 
			shotgunScript.Entity.IsActive = false;
			Debug.Log("Shotgun Pos : " + shotgunScript.Entity.IsActive);
		}

		if (col.gameObject.tag == "SP3_Pos_Machinegun") 
		{
			EntityRig machinegunScript = machinegunEntity.GetComponentInChildren<EntityRig>(); 
			machinegunScript.Entity.IsActive = false;
			Debug.Log("Machinegun Pos : " + machinegunScript.Entity.IsActive);
		}

		if (col.gameObject.tag == "SP4_Pos_Rifle") 
		{
			EntityRig rifleScript = rifleEntity.GetComponentInChildren<EntityRig>(); 
			rifleScript.Entity.IsActive = false;
			Debug.Log("Rifle Pos : " + rifleScript.Entity.IsActive);
		}
	}

	/// <summary>
	/// Mirrors OnTriggerEnter: the same tag-to-player pairing sets IsActive back to true.
	/// </summary>
	void OnTriggerExit (Collider col) 
	{
		if (col.gameObject.tag == "SP1_Pos_Sniper") 
		{
			EntityRig sniperScript = sniperEntity.GetComponentInChildren<EntityRig>(); 
			sniperScript.Entity.IsActive = true;
			Debug.Log("Sniper Pos : " + sniperScript.Entity.IsActive);
		}

		if (col.gameObject.tag == "SP2_Pos_Shotgun") 
		{
			EntityRig shotgunScript = shotgunEntity.GetComponentInChildren<EntityRig>(); 
			shotgunScript.Entity.IsActive = true;
			Debug.Log("Shotgun Pos : " + shotgunScript.Entity.IsActive);
		}

		if (col.gameObject.tag == "SP3_Pos_Machinegun") 
		{
			EntityRig machinegunScript = machinegunEntity.GetComponentInChildren<EntityRig>(); 
			machinegunScript.Entity.IsActive = true;
			Debug.Log("Machinegun Pos" + machinegunScript.Entity.IsActive);
		}

		if (col.gameObject.tag == "SP4_Pos_Rifle") 
		{
			EntityRig rifleScript = rifleEntity.GetComponentInChildren<EntityRig>(); 
			rifleScript.Entity.IsActive = true;
			Debug.Log("Rifle Pos : " + rifleScript.Entity.IsActive);
		}
	}
}
