using UnityEngine;

public class OneByOneSpawn : MonoBehaviour {

    public static OneByOneSpawn instance;
    public bool ifThisObjectDead;
	public Transform spawnPosition;
	public GameObject terroristPrefab;
	public GameObject getPainImage;

	// Use this for initialization
	void Start () {
        instance = this;
		// Needs a scene object named "DamageBlood"; otherwise Find returns null and the field
		// stays null.
		getPainImage = GameObject.Find ("DamageBlood");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    
}
