using UnityEngine;

/// <summary>
/// The root of the world scene while the player is in a map; it holds the controls (joystick)
/// that steer the player.
/// </summary>
public class WorldManager : MonoBehaviour
{
    private static WorldManager _instance;

    public static WorldManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// The player's controls (the joystick).
    /// </summary>
    public GameObject controlmanager;

    private void Awake()
    {
        _instance = this;
    }

    private void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    /// <summary>
    /// Shows or hides the joystick; withGui does the same to the main screen's joystick part.
    /// </summary>
    public void ShowJoyStick(bool isShow, bool withGui = true)
    {
        if (controlmanager != null)
        {
            controlmanager.SetActive(isShow);
        }
        if (withGui && GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.SetFsvJoyState(isShow, true);
        }
    }
}
