/*
 * On Start, stores this component as the static instance and sets shotgunIsRunning true.
 */
using UnityEngine;


public class ShotgunRange : MonoBehaviour {
    public static ShotgunRange instance;
    public bool shotgunIsRunning;
    void Start()
    {
        instance = this;
        shotgunIsRunning = true;
    }
}
