/*
 * Makes a skinned mesh blink by swapping its material's main texture to the closed-eye texture for
 * a tenth of a second at random intervals. Update decides when to blink, and a delayed Invoke of
 * OpenEye restores the open texture.
 */
using UnityEngine;

/// <summary>
/// 角色眨眼脚本。
/// </summary>
public class BlinkWithTexture : MonoBehaviour
{
    public Material mat;
    public Texture openTexture,closeTexture;
    float timer;
    public float tick = 1;
    bool eyeopenstate = true;

    Vector2 openoffset = Vector2.zero, closeoffset = new Vector2(0.25f, 0);

    void Start()
    {
        // The random term staggers the first blink: with tick 1 it comes 1 to 2 seconds after
        // Start, while later gaps in Update run 1 to 3 seconds.
        timer = Time.time + tick + UnityEngine.Random.value;
        mat = gameObject.GetComponent<SkinnedMeshRenderer>().material;
        mat.mainTexture = openTexture;
        eyeopenstate = true;
    }
    void Update()
    {
        if (timer < Time.time)
        {
            timer = Time.time + tick + UnityEngine.Random.value * 2;
            this.BlinkBlink();
            return;
        }
    }
    void BlinkBlink()
    {
        if (eyeopenstate)
        {
            CancelInvoke("OpenEye");
            mat.mainTexture = closeTexture;
            eyeopenstate = false;

            Invoke("OpenEye", 0.1f);
        }        
    }
    void OpenEye()
    {
        if (!eyeopenstate)
        {
            mat.mainTexture = openTexture;
            eyeopenstate = true;
        }
    }
    void OnDisable()
    {
        // A pending reopen is cancelled and the eye is forced open, so the character is never left
        // with closed eyes.
        CancelInvoke("OpenEye");
        OpenEye();
    }
}
