/*
 * Switches between a sniper scope view and the normal view on every GUI call, depending on whether
 * the player's zoom is active. While zoomed it shows the sniper crosshair and sight object and
 * narrows the camera's field of view; otherwise it hides the sight and restores the default
 * crosshair and the field of view captured in Awake.
 */
using UnityEngine;

public class SniperZoom : MonoBehaviour {

    public Texture defaultCrosshair;
    public Texture sniperCrosshair;

    public GameObject sniperSight;
    protected vp_FPPlayerEventHandler m_Player = null;
    protected vp_SimpleCrosshair m_Crosshair = null;

    protected vp_FPCamera m_Camera = null;

    public float fieldOfViewSettings = 9.0f;
    private float defaultFieldOfView = 60.0f;

    protected virtual void Awake() {
        m_Player = FindObjectOfType(typeof(vp_FPPlayerEventHandler)) as vp_FPPlayerEventHandler;
        m_Crosshair = FindObjectOfType(typeof(vp_SimpleCrosshair)) as vp_SimpleCrosshair;
        m_Camera = FindObjectOfType(typeof(vp_FPCamera)) as vp_FPCamera;
        // Overwrites the 60 initializer with the camera's real starting value, so unzooming
        // restores that value.
        defaultFieldOfView = m_Camera.RenderingFieldOfView;
    }


    void OnGUI() {
        if (m_Player.Zoom.Active)
        {
            m_Player.Crosshair.Set(sniperCrosshair);
            
            sniperSight.SetActive(true);

            // With the default settings of 9 against 60, the view is much narrower, which
            // magnifies the scene.
            m_Camera.RenderingFieldOfView = fieldOfViewSettings;
        }
        else
        {
            sniperSight.SetActive(false);

            m_Crosshair.m_ImageCrosshair = defaultCrosshair;
            m_Camera.RenderingFieldOfView = defaultFieldOfView;
        }
            
    }
}
