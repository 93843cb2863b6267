/*
 * Reports an empty collision to the nearest ancestor EffectSettings when the object first starts
 * and again each time it is re-enabled.
 */
using UnityEngine;

public class OnStartSendCollision : MonoBehaviour
{
    private EffectSettings effectSettings;
    private bool isInitialized;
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
	// Use this for initialization
	void Start () 
    {
       
        GetEffectSettingsComponent(transform);
        effectSettings.OnCollisionHandler(new CollisionInfo(), null);
        isInitialized = true;
	}
    void OnEnable()
    {
        // The flag skips the first OnEnable, which comes before Start and the ancestor lookup, so
        // the first report comes from Start.
        if (isInitialized)
        {
            effectSettings.OnCollisionHandler(new CollisionInfo(), null);
        }
    }

}
