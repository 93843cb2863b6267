/*
 * Runs a pool of child effect objects that switch on one after another at a fixed spacing. Start
 * gathers the direct children and finds the nearest ancestor EffectSettings. InvokeAll then copies
 * that ancestor's movement, hit and collision settings onto each child, hides the children and
 * schedules the timed activations. Child collisions are forwarded to the ancestor, and a child
 * reporting deactivation is moved back here and hidden. Disabling cancels pending activations and
 * hides every child.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class InvokeIntervalEfficient : MonoBehaviour
{

    
    public float Interval = 0.3f;
    private List<GameObject> goInstances;
    private EffectSettings effectSettings;
    private int goIndexActivate;
    private int goIndexDeactivate;
    private bool isInitialized;
    private int count;
    /// <summary>
    /// Climbs one parent at a time and checks each parent itself. It stops at the first
    /// match and leaves the field null past the root.
    /// </summary>
    void GetEffectSettingsComponent(Transform tr)
    {
        Transform parentTrans = tr.parent;
        if (parentTrans != null)
        {
            effectSettings = parentTrans.GetComponent<EffectSettings>();
            if (effectSettings == null)
            {
                GetEffectSettingsComponent(parentTrans.transform);
            }
        }
    }
    void Start()
    {
        
        GetEffectSettingsComponent(transform);
        goInstances = new List<GameObject>();
        count = transform.childCount;
        for (int i = 0; i < count; i++)
        {
            goInstances.Add(transform.GetChild(i).gameObject);
        }
        InvokeAll();
        isInitialized = true;
    }
    void InvokeAll()
    {
        for (int i = 0; i < count; i++)
        {
            GameObject go = goInstances[i];
            go.transform.parent = transform;
            EffectSettings es = go.GetComponent<EffectSettings>();
            es.Target = effectSettings.Target;
            es.IsHomingMove = effectSettings.IsHomingMove;
            es.MoveDistance = effectSettings.MoveDistance;
            es.MoveSpeed = effectSettings.MoveSpeed;
            es.MoveVector = effectSettings.MoveVector;
            es.LayerMask = effectSettings.LayerMask; 
            es.DeactivateTimeDelay = effectSettings.DeactivateTimeDelay;
            // Calling the previous DestroyHandler unsubscribes the handler added by an earlier
            // InvokeAll, so repeated setups leave one forwarding handler per child.
            if (es.DestroyHandler != null)
            {
                es.DestroyHandler();
            }
            EventHandler<CollisionInfo> handler = (n, e) =>
            {
                effectSettings.OnCollisionHandler(e, es);
            };
            es.CollisionEnter += handler;
            es.DestroyHandler = () => { es.CollisionEnter -= handler; };
            es.ColliderRadius = effectSettings.ColliderRadius;
            es.EffectRadius = effectSettings.EffectRadius;
            // Removing before adding keeps a single EffectDeactivated subscription when InvokeAll
            // runs again.
            es.EffectDeactivated -= new EventHandler(effectSettings_EffectDeactivated);
            es.EffectDeactivated += new EventHandler(effectSettings_EffectDeactivated);
            es.IsNeedCheckHitCondition = effectSettings.IsNeedCheckHitCondition;
            es.CheckHitCondition = effectSettings.CheckHitCondition;
            es.BaseHeight = effectSettings.BaseHeight;
            es.bHitThrough = effectSettings.bHitThrough;
            go.SetActive(false);
        }
        goIndexActivate = 0;
        goIndexDeactivate = 0;
        
        for (int i = 0; i < count; i++)
        {
            // Child i switches on at i * Interval seconds; with the default 0.3 and three
            // children, at 0, 0.3 and 0.6 seconds.
            Invoke("InvokeInstance", i * Interval);
        }
        
    }
    void DisableAllInstances()
    {
        for (int i = 0; i < count; i++)
        {
            goInstances[i].SetActive(false);
        }
    }
    void InvokeInstance()
    {
        // Each call switches on the next child in list order and wraps to the first after the
        // last.
        goInstances[goIndexActivate].SetActive(true);
        if (goIndexActivate >= goInstances.Count - 1)
        {
            goIndexActivate = 0;
        }
        else
        {
            goIndexActivate++;
        }
    }
    void effectSettings_EffectDeactivated(object sender, System.EventArgs e)
    {
        EffectSettings es = sender as EffectSettings;
        // Sending the finished child back to this object's position readies it for its next
        // activation.
        es.transform.position = transform.position;
        if (goIndexDeactivate >= count - 1)
        {
            goIndexDeactivate = 0;
        }
        else
        {
            goIndexDeactivate++;
        }
        es.gameObject.SetActive(false);
    }
    void OnEnable()
    {
        // OnEnable runs before Start on first activation, so the flag leaves that first setup to
        // Start and repeats it on later enables.
        if (isInitialized)
        {
            InvokeAll();
        }
    }
    void OnDisable()
    {
        // Pending activations are cancelled so no child switches on after disable; hiding the
        // children is scheduled through Invoke with zero delay rather than done here.
        CancelInvoke("InvokeInstance");
        Invoke("DisableAllInstances", 0);
    }
    
}
