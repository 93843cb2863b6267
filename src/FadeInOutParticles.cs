/*
 * Starts and stops the particle systems found under an EffectSettings component whenever its
 * IsVisible flag changes; CollisionInfo is a small event-args type carrying a RaycastHit. Start
 * looks up the settings through the ancestors, caches their ParticleSystems and records the first
 * visibility. Update compares against that record every frame and acts only on a change.
 */
using UnityEngine;

/// <summary> 碰撞信息包 </summary>
public class CollisionInfo : System.EventArgs
{
    public RaycastHit Hit;
}

// ==========================================================================
//   Change Visible Particles with EffectSettings
// ==========================================================================
public class FadeInOutParticles : MonoBehaviour
{
    EffectSettings effectSettings;
    ParticleSystem[] particles;
    bool oldVisibleStat;

    /// <summary>
    /// Starting at the parent, searches each ancestor's whole subtree in turn, so the nearest
    /// ancestor with an EffectSettings anywhere below it wins. If the root is reached without a
    /// match, effectSettings stays null.
    /// </summary>
    void GetEffectSettingsComponent( Transform tr )
    {
        Transform PS = tr.parent;
        if( PS != null )
        {
            effectSettings = PS.GetComponentInChildren( typeof( EffectSettings ) ) as EffectSettings;
            if( effectSettings == null )
                GetEffectSettingsComponent( PS.transform );
        }
    }


    void Start()
    {
        GetEffectSettingsComponent( transform );
        particles = effectSettings.GetComponentsInChildren<ParticleSystem>();
        oldVisibleStat = effectSettings.IsVisible;
    }


    void Update()
    {
        // If visibility not equal old visibility
        if (effectSettings.IsVisible != oldVisibleStat)
        {
            // Fade in (Clear)
            if (effectSettings.IsVisible)
            {
                foreach (ParticleSystem part in particles)
                {
                    if( effectSettings.IsVisible )
                    {
                        part.Play();
                        part.enableEmission = true;
                    }
                }
            }
            // Fade out (Constrained)
            else
            {
                foreach (ParticleSystem part in particles)
                {
                    if( !effectSettings.IsVisible )
                    {
                        part.Stop();
                        part.enableEmission = false;
                    }
                }
            }
        }
        // Recorded after the branch, so each change of visibility runs Play or Stop only once.
        oldVisibleStat = effectSettings.IsVisible;
    }
}
