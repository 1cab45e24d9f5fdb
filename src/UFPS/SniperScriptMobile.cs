using UnityEngine;

namespace UFPS
{
	/// <summary>
	/// Swaps the crosshair UI and narrows the camera's field of view while the player's Zoom is
	/// active. OnGUI can run several times per frame, and each call sets the same state.
	/// </summary>
	public class SniperScriptMobile : MonoBehaviour 
	{
		[Tooltip("Assign the Default Cross Hair UI object here.")]
		public GameObject DefaultCrosshairUI;
		[Tooltip("Assign the Sniper Cross Hair UI object here.")]
		public GameObject SniperCrosshairUI;
		public float FieldOfViewSetting = 9;

		protected vp_FPPlayerEventHandler m_Player;
		protected vp_FPCamera m_camera;

		private float DefaultShakeSpeed;
		private float DefaultFOV;

		// This is the function called when this script awakes

        protected virtual void Awake()
        {
			// Setup the vital player events, and get the required components
			m_Player = (vp_FPPlayerEventHandler) FindObjectOfType(typeof(vp_FPPlayerEventHandler));
			// Takes the first player and camera found. A vp_FPCamera must exist when this awakes,
			// because its values are read at once.
			m_camera = (vp_FPCamera) FindObjectOfType(typeof(vp_FPCamera));
            
			// Grab the default FOV
			DefaultFOV = m_camera.RenderingFieldOfView;
			// Defaults are captured once here. Any change made to the camera later is overwritten
			// by these values on zoom-out.
			DefaultShakeSpeed = m_camera.ShakeSpeed;
		}

		// This is the function that updates each loop

		void OnGUI()
		{	
			// If the player has all the assigned objects heirarchy, proceed to process zoom to scope system
			if ((DefaultCrosshairUI != null) && (SniperCrosshairUI != null))
			{
				// Check to see if the player is zooming in or not
				if(m_Player.Zoom.Active)
				{
					// Set the crosshairs
					SniperCrosshairUI.SetActive(true);
					DefaultCrosshairUI.SetActive(false);
					
					// Set the field of view to the sniper setting
					m_camera.ShakeSpeed = 0;
					// Shake speed is set to 0 so the zoomed view does not sway. The field of view
					// is 9 unless changed in the Inspector.
					m_camera.RenderingFieldOfView = FieldOfViewSetting;
				}
				else
				{
					// Disable the crosshair when in scope, and enable the default
					SniperCrosshairUI.SetActive(false);
					DefaultCrosshairUI.SetActive(true);
					
					// Restore the default field of view and shake speed
					m_camera.RenderingFieldOfView = DefaultFOV;
					// These values are reapplied on every GUI call while not zoomed, not only on
					// the change.
					m_camera.ShakeSpeed = DefaultShakeSpeed;
				}
			}
			else
			{
				// Logs on every GUI call while either object is unassigned.
				Debug.Log("You must populate the DefaultCrosshairUI and SniperCrosshairUI in the Inspector!", gameObject);
			}
		}
	}
}
