/*
 * A runtime IMGUI tool for tuning a skill's camera shakes and camera move. The user types a skill
 * id in DrawGUIArea1 and presses a button, which calls ReadSkillInfo. That method loads the skill
 * from SystemManager.database and collects up to three shake configs plus one camera view config
 * into shared fields. DrawCameraGUI then edits, in place, the shake chosen by curShakeIndex and
 * the camera view config through sliders and text fields. Typed input goes through ParseInt and
 * ParseFloat, so a bad entry keeps the old value. The GUILayout methods must run inside an OnGUI
 * pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkillEditor: MonoBehaviour
{
    private DataBase database;
    public int skillid;
    /// <summary>
    /// Index into shakeInfoList of the shake DrawCameraGUI edits; any value outside 0..Count-1
    /// makes that panel draw nothing.
    /// </summary>
    public int curShakeIndex;
    public SkillTemplate skillinfo;
    /// <summary>
    /// Filled by ReadSkillInfo in the order ShakeType, ShakeType1, ShakeType2, skipping zero ids,
    /// so it holds 0 to 3 entries and a slot's index shifts when earlier ids are zero.
    /// </summary>
    public List<ShakeParamConfig> shakeInfoList = new List<ShakeParamConfig>();
    /// <summary>
    /// Filled by a second GetShakeParam call per id, in the same order as shakeInfoList.
    /// </summary>
    List<ShakeParamConfig> shakeInfoInit = new List<ShakeParamConfig>();
    public CameraViewParamConfig cameraviewInfo = new CameraViewParamConfig();
    /// <summary>
    /// ReadSkillInfo assigns it the same object as cameraviewInfo, so edits made through either
    /// field show in both.
    /// </summary>
    CameraViewParamConfig cameraviewInfoInit = new CameraViewParamConfig();
    bool shakeGUI = false;
    bool ShowCameraInfo = false;
    bool showSkillinfo = false;
    // Use this for initialization
    void Start()
    {
        
    }
    /// <summary>
    /// Returns current for any text int.TryParse rejects, including numbers beyond the int range;
    /// e.g. "12a" with current 5 gives 5.
    /// </summary>
    private static int ParseInt(string text, int current)
    {
        int value;
        return int.TryParse(text, out value) ? value : current;
    }
    /// <summary>
    /// float.TryParse follows the current culture's number format, so whether "1.5" parses depends
    /// on the locale; failures keep current.
    /// </summary>
    private static float ParseFloat(string text, float current)
    {
        float value;
        return float.TryParse(text, out value) ? value : current;
    }
    //设置技能释放参数列表
    void DrawGUIArea1()
    {
        // The text fields are seeded from the fields on every pass and written back, so a typed
        // value persists only once it parses.
        GUI.enabled = true;
        GUILayout.BeginVertical();
        GUILayout.Space(10);
        GUILayout.BeginHorizontal();
        GUILayout.Space(10);
        GUILayout.Label("请输入想要释放的技能id");
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        // Empty or non-numeric text leaves the previous whole number in place.
        skillid = ParseInt(GUILayout.TextField(skillid.ToString(), GUILayout.Width(100)), skillid);
        // Picks the shake DrawCameraGUI shows; e.g. typing 3 with two shakes loaded leaves that
        // panel empty.
        curShakeIndex = ParseInt(GUILayout.TextField(curShakeIndex.ToString(), GUILayout.Width(100)), curShakeIndex);
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("编辑技能相机效果", GUILayout.Width(150)))
        {
            // Reloading rebuilds the lists from the database, discarding in-memory edits to the
            // shake list.
            ReadSkillInfo();
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.EndHorizontal();

        GUILayout.Space(50);
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("保存当前设置", GUILayout.Width(150)))
        {
            // Captures a screenshot named "shake param"; the edited values stay in memory only.
            Application.CaptureScreenshot("shake param");
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        GUI.enabled = true;

    }

    void DrawCameraGUI()
    {
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        ShakeParamConfig temp = null;
        // An empty list or an out-of-range index leaves temp null.
        if (curShakeIndex >= 0 && curShakeIndex < shakeInfoList.Count)
        {
            temp = shakeInfoList[curShakeIndex];
        }
        if (temp == null)
        {
            // The area is closed before returning so BeginArea stays matched; Unity reports errors
            // for unbalanced layout groups.
            GUILayout.EndArea();
            return;
        }

        GUILayout.BeginHorizontal();
        GUILayout.Space(200);
        GUILayout.BeginVertical();
        GUILayout.Space(20);
        GUILayout.BeginHorizontal();


        GUILayout.BeginVertical(GUILayout.Width(300));
        GUILayout.Label("shake id" + temp.ShakeLevel,GUILayout.Width(100));
        GUILayout.Label("Number of Shakes: " + temp.ShakeNum);
        // Reads the ShakeNum property but writes the _shakeNum field; the slider spans 1 to 10 and
        // the cast truncates, e.g. 4.7 becomes 4.
        temp._shakeNum = (int)GUILayout.HorizontalSlider(temp.ShakeNum, 1, 10);
        GUILayout.Label("Shake Amount: " + new Vector3(temp.ShakeAmountX, temp.ShakeAmountY, temp.ShakeAmountZ));
        float shakeamountX = GUILayout.HorizontalSlider(temp.ShakeAmountX, 0, 4);
        float shakeamountY = GUILayout.HorizontalSlider(temp.ShakeAmountY, 0, 4);
        float shakeamountZ = GUILayout.HorizontalSlider(temp.ShakeAmountZ, 0, 4);
        // Each axis is assigned only when its slider moved, so the setter is not hit on every
        // pass.
        if (shakeamountX != temp.ShakeAmountX)
            temp.ShakeAmountX = shakeamountX;
        if (shakeamountY != temp.ShakeAmountY)
            temp.ShakeAmountY = shakeamountY;
        if (shakeamountZ != temp.ShakeAmountZ)
            temp.ShakeAmountZ = shakeamountZ;
        GUILayout.Label("Rotation Amount: " + new Vector3(temp.RotationAmountX, temp.RotationAmountY, temp.RotationAmountZ));
        float rotaionamountX = GUILayout.HorizontalSlider(temp.RotationAmountX, 0, 10);
        float rotaionamountY = GUILayout.HorizontalSlider(temp.RotationAmountY, 0, 10);
        float rotaionamountZ = GUILayout.HorizontalSlider(temp.RotationAmountZ, 0, 10);
        if (rotaionamountX != temp.RotationAmountX)
            temp.RotationAmountX = rotaionamountX;
        if (rotaionamountY != temp.RotationAmountY)
            temp.RotationAmountY = rotaionamountY;
        if (rotaionamountZ != temp.RotationAmountZ)
            temp.RotationAmountZ = rotaionamountZ;

        GUILayout.Label("Distance: " + temp.Distance.ToString("0.00"));
        // Ranges: Distance 0 to 0.1, Speed 1 to 100, Decay 0 to 1; the Decay label shows a
        // percentage, e.g. 0.25 as "25.00%".
        temp.Distance = GUILayout.HorizontalSlider(temp.Distance, 0, 0.1f);
        GUILayout.Label("Speed: " + temp.Speed.ToString("0.00"));
        temp.Speed = GUILayout.HorizontalSlider(temp.Speed, 1, 100f);
        GUILayout.Label("Decay: " + temp.Decay.ToString("0.00%"));
        temp.Decay = GUILayout.HorizontalSlider(temp.Decay, 0, 1f);

        // ShakeDelay is a whole number typed as text.
        temp.ShakeDelay = ParseInt(GUILayout.TextField(temp.ShakeDelay.ToString(), GUILayout.Width(100)), temp.ShakeDelay);

        GUILayout.Space(5);

        // The camera view fields are drawn only while a config is held.
        if (cameraviewInfo != null)
        {
            GUILayout.BeginVertical();
            GUILayout.Label("camera view id " + cameraviewInfo.CameraMoveID,GUILayout.Width(100));
            // TargetView and StartDelay parse as whole numbers; ToSpeed, BackSpeed and ArriveStay
            // parse as decimals.
            cameraviewInfo.TargetView = ParseInt(GUILayout.TextField(cameraviewInfo.TargetView.ToString(), GUILayout.Width(100)), cameraviewInfo.TargetView);
            cameraviewInfo.ToSpeed = ParseFloat(GUILayout.TextField(cameraviewInfo.ToSpeed.ToString(), GUILayout.Width(100)), cameraviewInfo.ToSpeed);
            cameraviewInfo.BackSpeed = ParseFloat(GUILayout.TextField(cameraviewInfo.BackSpeed.ToString(), GUILayout.Width(100)), cameraviewInfo.BackSpeed);
            cameraviewInfo.ArriveStay = ParseFloat(GUILayout.TextField(cameraviewInfo.ArriveStay.ToString(), GUILayout.Width(100)), cameraviewInfo.ArriveStay);
            cameraviewInfo.StartDelay = ParseInt(GUILayout.TextField(cameraviewInfo.StartDelay.ToString(), GUILayout.Width(100)), cameraviewInfo.StartDelay);
            GUILayout.EndVertical();
        }
       
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        GUI.enabled = true;
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }
    
    void DrawSkillInfoGUI()
    {
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        // With no skill loaded the area closes at once, keeping Begin/End calls balanced.
        if(skillinfo == null)
        {
            GUILayout.EndArea();
            return;
        }
        GUILayout.BeginVertical();

        GUILayout.EndVertical();
        GUILayout.EndArea();
    }


    public void ReadSkillInfo()
    {
        // Without a database nothing changes, and earlier data stays.
        if (SystemManager.database != null)
        {
            // The lists are cleared before the lookup, so a missing skill leaves them empty while
            // cameraviewInfo keeps the previous skill's config.
            shakeInfoList.Clear();
            shakeInfoInit.Clear();
            skillinfo = SystemManager.database.GetSkill(skillid);
            if(skillinfo == null)
            {
                Debug.LogError("this skillid  camerashake is null" + skillid);
                return;
            }
            // Zero marks an unused slot; e.g. ShakeType 0, ShakeType1 7, ShakeType2 0 yields one
            // entry at index 0.
            if (skillinfo.ShakeType != 0)
            {
                shakeInfoList.Add(SystemManager.database.GetShakeParam(skillinfo.ShakeType));
                shakeInfoInit.Add(SystemManager.database.GetShakeParam(skillinfo.ShakeType));
            }
            if (skillinfo.ShakeType1 != 0)
            {
                shakeInfoList.Add(SystemManager.database.GetShakeParam(skillinfo.ShakeType1));
                shakeInfoInit.Add(SystemManager.database.GetShakeParam(skillinfo.ShakeType1));
            }
            if (skillinfo.ShakeType2 != 0)
            {
                shakeInfoList.Add(SystemManager.database.GetShakeParam(skillinfo.ShakeType2));
                shakeInfoInit.Add(SystemManager.database.GetShakeParam(skillinfo.ShakeType2));
            }
            // Unlike the shakes, the camera view lookup runs even when CameraMoveType is zero.
            cameraviewInfo = SystemManager.database.GetCameraViewParam(skillinfo.CameraMoveType);
            cameraviewInfoInit = cameraviewInfo;
        
        }
        return;
    }

}
