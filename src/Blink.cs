/*
 * Makes an eye blink on a material: at random intervals it shifts the main texture offset to the
 * closed frame, and 0.1 seconds later an Invoke of OpenEye shifts it back to the open frame.
 */
using System;
using UnityEngine;
using XLua;

public class Blink : MonoBehaviour
{

    public Material mat;

    private float timer;
    public float tick = 1;
    private bool eyeopenstate = true;
    Vector2 openoffset = Vector2.zero;
    Vector2 closeoffset = new Vector2(0.25f, 0);
    private void OnEnable()
    {
        timer = Time.time + tick + UnityEngine.Random.value;
        // Reset to the open frame, since OnDisable cancels a pending OpenEye and could leave the
        // eye closed.
        mat.SetTextureOffset("_MainTex", openoffset);
        eyeopenstate = true;
    }

    private void Update()
    {
        if (timer < Time.time)
        {
            // The next blink falls between tick and tick+2 seconds away; for example, tick 1 and
            // Random.value 0.5 give 2 seconds.
            timer = Time.time + tick + 2 * UnityEngine.Random.value;
            BlinkBlink();
        }
    }

    void BlinkBlink()
    {
        if (eyeopenstate)
        {
            CancelInvoke("OpenEye");
            mat.SetTextureOffset("_MainTex", closeoffset);
            eyeopenstate = false;
            Invoke("OpenEye", 0.1f);
        }
    }

    void OpenEye()
    {
        if (!eyeopenstate)
        {
            mat.SetTextureOffset("_MainTex", openoffset);
            eyeopenstate = true;
        }
    }

    private void OnDisable()
    {
        CancelInvoke("OpenEye");
    }
}
