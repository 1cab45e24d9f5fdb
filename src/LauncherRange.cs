/*
 * Sets the static launcherIsRunning flag to true when this component starts.
 */
using UnityEngine;

public class LauncherRange : MonoBehaviour {
    public static bool launcherIsRunning;

    void Start()
    {
        launcherIsRunning = true;
    }
}
