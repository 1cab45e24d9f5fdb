using UnityEngine;

public class MachinegunRange : MonoBehaviour {

    public static bool machinegunIsRunning;
    
    // Use this for initialization
	void Start () {
        // Static field: it stays true after this object is destroyed.
        machinegunIsRunning = true;
    }

}
