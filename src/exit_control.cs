/*
 * Provides one shared exit prompt. Pressing Escape, or calling ShowExit, opens the tool box
 * dialog, whose confirm action quits the application, and then fills its two extra labels with
 * localized text.
 */
using Cross;
using UnityEngine;
using XLua;

[Hotfix(null, GenAttributes.Inherit)]
public class exit_control : MonoBehaviour
{
    private static exit_control _instance;

    public UIToolBoxTip toolbox;

    public UILabel uilable1;

    public UILabel uilable2;

    public static exit_control instance { get { return _instance; } }

    private void Awake()
    {
        // A newer instance replaces the old one; Destroy removes only the old component, not its
        // GameObject.
        if (_instance != null)
        {
            Destroy(_instance);
            _instance = null;
        }

        _instance = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so Show runs once per press.
        if (Input.GetKeyDown(KeyCode.Escape) && (toolbox != null ))
        {
            toolbox.Show(SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab1"),
                SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab2"),
                () =>
                {
                    Application.Quit();
                },
                null);
            // Each label is optional; a missing one is skipped without affecting the dialog.
            if (uilable1!=null)
            {
                uilable1.text = SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab3");
            }
            if (uilable2 != null)
            {
                uilable2.text = SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab4");
            }
        }
    }


    // Show exit
    public void ShowExit()
    {
        // Opens the same dialog as the Escape path; nothing happens if toolbox is unset.
        if (toolbox != null)
        {
            toolbox.Show(SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab1"),
                SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab2"),
                () =>
                {
                    Application.Quit();
                },
                null);
            if (uilable1 != null)
            {
                uilable1.text = SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab3");
            }
            if (uilable2 != null)
            {
                uilable2.text = SystemManager.database.GetLanguagePark("exitcontrol", "exitcontrollab4");
            }
        }
    }
}
