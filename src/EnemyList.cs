using UnityEngine;
using System.Collections.Generic;

public class EnemyList : MonoBehaviour {

	public static EnemyList instance;
	public List<GameObject> enemyList = new List<GameObject>();
	public int pistolCounter;
	public bool pistolHit;
	public GameObject pistol;
	public GameObject machingun;
	public GameObject hudTextObject;
	public GameObject pistolBullet;
	public GameObject machingunBullet;

	public int restartCounter=5;

	void Start ()
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Killed enemies leave the list. Once every enemy is gone, scene build index 0 reloads five
		// seconds later, and the HUD shows the completion message until it does.
		enemyList.RemoveAll(enemy => enemy == null);
		if(enemyList.Count<=0)
		{
			Invoke("LoadLevel",5);
			vp_FPPlayerEventHandler.instance.HUDText.Send.Invoke("Mission Complete Buddy! \n \n Restarting Mission");
		}
		PlayerRange();
	}

	public void LoadLevel()
	{
		Application.LoadLevel(0);
	}
	public void PlayerRange()
	{

	}
	public void RemoveText()
	{
		vp_FPPlayerEventHandler.instance.HUDText.Send.Invoke("");
	}
}
