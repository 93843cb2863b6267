/*
 * Moves this object to its EffectSettings target's horizontal position on each enable and restores
 * its original local position on disable.
 */
using UnityEngine;

public class SetStartPosByTarget : MonoBehaviour
{

    public EffectSettings effectSettings;
    public bool IsForward = false;
    public Vector3 offset;
    Vector3 initialPos;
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
    void Awake()
    {
        if (effectSettings == null)
        {
            Debug.LogError(" bullet no effectseting");
            GetEffectSettingsComponent(transform);
        }
        // Recorded once, so every OnDisable returns to the same starting point.
        initialPos = gameObject.transform.localPosition;
    }
	void OnEnable () 
    {
        if (effectSettings.Target != null)
        {
            // Keeps this object's own height but takes the target's x and z: a target at (5, 0, 8)
            // with own y 2 gives (5, 2, 8), before the offset is subtracted in local space.
            transform.position = new Vector3(effectSettings.Target.transform.position.x, transform.position.y, effectSettings.Target.transform.position.z);
            transform.localPosition -= offset;
            if (IsForward)
            {
                // IsForward clears local x, keeping the height and the offset-adjusted z.
                transform.localPosition = new Vector3(0,transform.localPosition.y, transform.localPosition.z);
            }
           
        }
       
	}
    void OnDisable()
    {
        transform.localPosition = initialPos;
    }
}
