/*
 * Sets the static sniperIsRunning flag to true when this component starts.
 */
using UnityEngine;

public class SniperRange : MonoBehaviour {

    public static bool sniperIsRunning;

    void Start()
    {
        sniperIsRunning = true;
    }
}
