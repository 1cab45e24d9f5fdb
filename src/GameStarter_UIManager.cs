using UnityEngine;
using UnityEngine.UI;

public class GameStarter_UIManager : MonoBehaviour {

	/// <summary>
	/// This bootstrap scene forwards to scene build index 1 as soon as it starts.
	/// </summary>
	void Start () 
	{
		GoToMainGame ();
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	public void GoToMainGame ()
	{
		Application.LoadLevel (1);
	}

}
