/*
 * Holds a list entry's background, description label and press callback.
 */
using System;
using UnityEngine;


public class missionTemplate : MonoBehaviour {
    public UISprite bg;
    public UILabel desc;
    public Action OnPress;

    public missionTemplate()
    {

    }
}
