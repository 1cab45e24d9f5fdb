/*
 * On Start, stores this component as the static instance and sets pistolIsRunning true.
 */
using UnityEngine;

public class PistolRange : MonoBehaviour {
    public static PistolRange instance;
   public bool pistolIsRunning;

    void Start()
    {
        instance = this;
        pistolIsRunning = true;
    }
}
