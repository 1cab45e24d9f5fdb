using UnityEngine;

public class DontDestroy : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Must be a root object; it then survives every later scene load.
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
