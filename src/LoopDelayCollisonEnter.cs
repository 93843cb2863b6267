/*
 * Reports a downward-ray hit to the nearest ancestor EffectSettings a set number of times: first
 * after FirstDelayTime, then every LoopDelayTime. The sequence restarts whenever the object is
 * enabled.
 */
using UnityEngine;

public class LoopDelayCollisonEnter : MonoBehaviour
{
    public float FirstDelayTime;
    public float LoopDelayTime;
    public int LoopCount = 1;
    private EffectSettings effectSettings;
    private int leftCount;
    void GetEffectSettingComponent(Transform trans)
    {
        Transform parentTf = trans.parent;
        if (parentTf != null)
        {
            effectSettings = parentTf.GetComponent<EffectSettings>();
            if (effectSettings == null)
            {
                GetEffectSettingComponent(parentTf);
            }

        }

    }
	// Use this for initialization
	void Start () 
    {
        if (effectSettings == null)
        {
            Debug.LogError("callback  must have a effectsetting parent");
        }
	}
	
    void OnEnable()
    {
        if (effectSettings == null)
        {
            // OnEnable runs before Start, so the ancestor is looked up here and Start only reports
            // a failed lookup.
            GetEffectSettingComponent(this.transform);
        }
        if ((transform.GetComponent<Collider>() != null))
        {
            transform.GetComponent<Collider>().enabled = false;
        }
       
        CancelInvoke("LoopCollionEnter");
        // LoopCount 3 gives calls at FirstDelayTime, plus LoopDelayTime and plus twice
        // LoopDelayTime; a count of 1 or less still gives the first call.
        leftCount = LoopCount;
        Invoke("LoopCollionEnter", FirstDelayTime);
    }
    void LoopCollionEnter()
    {
        if (transform.GetComponent<Collider>() == null)
        {
            return;
        }
        transform.GetComponent<Collider>().enabled = true;

        RaycastHit dst;
        // Casts straight down from 4 units above this object for 10 units on all layers, so
        // anything between 4 above and 6 below counts as a hit.
        if (Physics.Raycast(transform.position + new Vector3(0, 4, 0), new Vector3(0, -1, 0), out dst, 10, -1))
        {
            CollisionInfo colisonInfo = new CollisionInfo { Hit = dst };
            if (effectSettings == null)
            {
                return;
            }
            effectSettings.OnCollisionHandler(colisonInfo, null);
            transform.GetComponent<Collider>().enabled = false;
        }
        leftCount--;
        if (leftCount > 0)
        {
            Invoke("LoopCollionEnter", LoopDelayTime);
        }
    }
    void OnDestroy()
    {
        CancelInvoke("LoopCollionEnter");
    }
}
