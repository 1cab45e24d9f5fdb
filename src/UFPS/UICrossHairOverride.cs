using UnityEngine;

namespace UFPS
{
    public class UICrossHairOverride : vp_UICrosshair
    {
        protected override void Awake()
        {
            base.Awake();
        }
        protected virtual Texture OnValue_Crosshair
        {
            get { return m_Renderer.material.mainTexture; }
            set
            {
                // While tracking an enemy, the enemy crosshair wins regardless of the incoming
                // texture.
                if (m_Tracking && EnemyCrosshair != null)
                {
                    m_Renderer.material.mainTexture = EnemyCrosshair;
                }
                else
                {
                    // A texture with an empty name is the signal to hide the crosshair.
                    if (value.name == string.Empty)
                    {
                        m_ShowCrosshair = false;
                    }
                    else{
                        
                        // Only re-shown when not zoomed, so a visible scope keeps the crosshair
                        // hidden.
                        if(!Manager.Player.Zoom.Active)
                            m_ShowCrosshair = true;

                        m_Renderer.material.mainTexture = value;
                    }
                }

                // Scaling is skipped while tracking so the enemy crosshair keeps its size.
                if (m_Tracking)
                    return;

                // alter the scale of the crosshair if the last
                // texture was the same as the new texture
                Vector3 wantScale = value.name == m_CachedTextureName ? m_CachedScale : m_CachedScale * InteractIconSize;

                // scale a little bigger if we are hovering over nothing, and the equip is a grab weapon
                wantScale = Manager.Player.Interactable.Get() != null && Manager.Player.Interactable.Get().GetType() == typeof(vp_Grab) &&
                            value.name == string.Empty ? m_CachedScale * (InteractIconSize * 3) : wantScale;

                vp_UITween.ScaleTo(m_GameObject, vp_UITween.Hash("scale", wantScale, "duration", 0,
                            "handle", m_ScaleCrosshairHandle));
            }
        }
    }
}
