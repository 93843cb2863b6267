// Stand-in for the EffectSettings component of the particle-effects pack: the settings of one
// effect (target, movement, hit layers) and its collision and deactivation events. The effect does
// not move by itself here; a collision is reported to it through OnCollisionHandler.
using System;
using UnityEngine;

public class EffectSettings : MonoBehaviour
{
    public GameObject Target;
    public bool IsHomingMove;
    public float MoveDistance;
    public float MoveSpeed;
    public Vector3 MoveVector;
    /// <summary>Layers that the effect can hit, one bit per layer.</summary>
    public int LayerMask = ~0;
    public float ColliderRadius;
    public float EffectRadius;
    public float BaseHeight;
    /// <summary>Seconds from a collision until the effect deactivates.</summary>
    public float DeactivateTimeDelay;
    /// <summary>A piercing effect only reports its hits; it is not deactivated by them.</summary>
    public bool bHitThrough;
    public bool IsNeedCheckHitCondition;
    public Func<RaycastHit, bool> CheckHitCondition;
    public bool IsVisible = true;

    public event EventHandler<CollisionInfo> CollisionEnter;
    public event EventHandler EffectDeactivated;

    /// <summary>Called when the effect is destroyed.</summary>
    public Action DestroyHandler;

    /// <summary>
    /// Reports a collision of this effect (source null), or of source, a copy that it spawned, to
    /// the CollisionEnter listeners. An effect that is hit deactivates DeactivateTimeDelay seconds
    /// later, unless it pierces.
    /// </summary>
    public void OnCollisionHandler(CollisionInfo e, EffectSettings source)
    {
        if (CollisionEnter != null)
            CollisionEnter(source != null ? source : this, e);
        if (source == null && !bHitThrough)
            Invoke("Deactivate", DeactivateTimeDelay);
    }

    void Deactivate()
    {
        if (EffectDeactivated != null)
            EffectDeactivated(this, EventArgs.Empty);
    }

    void OnDestroy()
    {
        if (DestroyHandler != null)
            DestroyHandler();
    }
}
