/*
 * Reconnect overlay: Show activates it and sets its label only when it was inactive, Hide
 * deactivates it, and while it is active Update turns the wheel 2 degrees per frame.
 */
using UnityEngine;


public class UIToolReconnect:MonoBehaviour
{
    public UISprite wheel;

    public UILabel _overLabel;

    public void Show()
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
            _overLabel.text = SystemManager.database.GetLanguagePark("connect", "reconnect");
        }
    }

    public void Hide()
    {
        if (this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(false);
        }
    }

    float updategap;

    void Update()
    {
        updategap = Time.realtimeSinceStartup;
        wheel.transform.localEulerAngles += Vector3.forward * 2f;
    }

}
