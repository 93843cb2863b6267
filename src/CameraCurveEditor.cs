/*
 * Builds a lookup from curve ID to camera curve out of the assigned curve data when the object
 * wakes, then draws an on-screen text field with two buttons. The move button parses the typed ID,
 * looks up its curve and asks the CameraController to play it, while the stop button halts the
 * current camera move.
 */
using System.Collections.Generic;
using UnityEngine;

using Mogo.Util;

public class CameraCurveEditor : MonoBehaviour
{
    public CameraCurveData cameraCurveData;
    public readonly Dictionary<int,CameraCurve>  cameraCurvesDict = new Dictionary<int, CameraCurve>();
    private string index = "1";
    void Awake()
    {
        DoloadCAmeraCurveData();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        GUILayout.BeginHorizontal();
        index = GUILayout.TextField(index);
        if (GUILayout.Button("MoveCamera"))
        {
            int id;
            // Text that is not a whole number, such as "abc", makes TryParse fail and the click
            // does nothing.
            if (int.TryParse(index, out id))
            {
                // An ID missing from the lookup gives null, which is still handed to
                // StartMoveCameraCurve.
                var curveData = GetCameraCurve(id);
                StartMoveCameraCurve(curveData);
            }
        }

        if (GUILayout.Button("Stopcamera"))
        {
            if (CameraController.Instance != null)
            {
                CameraController.Instance.StopCameraCurMove();
            }
        }
        GUILayout.EndHorizontal();
    }

    public void StartMoveCameraCurve(CameraCurve curveData)
    {
        // The call is skipped when there is no CameraController, as with the Stopcamera button.
        if (CameraController.Instance != null)
        {
            CameraController.Instance.StartMoveCameraCurve(curveData, false);
        }
    }


    public void DoloadCAmeraCurveData()
    {
        // cameraCurveData must be assigned before Awake runs, since its array is read here without
        // a null check.
        var dataLen = cameraCurveData.cameraCurves.Length;
        for (int i = 0; i < dataLen; i++)
        {
            // Curves sharing a curveID overwrite each other, so the last one in the array wins.
            cameraCurvesDict[cameraCurveData.cameraCurves[i].curveID] = cameraCurveData.cameraCurves[i];
        }

    }

    public CameraCurve GetCameraCurve(int id)
    {
        if (cameraCurvesDict.ContainsKey(id))
            return cameraCurvesDict[id];
        return null;
    }
}
