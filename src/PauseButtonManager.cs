/*
 * Holds two UI image references; the pause open and close methods only write debug log lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseButtonManager : MonoBehaviour 
{


	public Image backgroundImage;
	public Image restart;

    public void OpenPauseMenu ()
    {
        Debug.Log("pause start");
    }

    public void ClosePauseMenu ()
    {
        Debug.Log("pause close");
    }
}
