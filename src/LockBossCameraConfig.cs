/*
 * Camera settings for a boss lock view. Relative position and angle are each stored as three float
 * columns, and field of view and lock stay time are ints. The two properties pack the float
 * triples into Vector3 values.
 */
using UnityEngine;

[System.Serializable]
public class LockBossCameraConfig
{
    [ColumnMapping(new []{"锁定视角ID"})]
    public int ShakeLevel;


    [ColumnMapping(new []{"相对位置X"})]
    public float relateposX;                       //X相对位置


    [ColumnMapping(new []{"相对位置Y"})]
    public float relateposY;


    [ColumnMapping(new []{"相对位置Z"})]
    public float relateposZ;


    [ColumnMapping(new []{"相机角度X"})]
    public float cameraangleX;


    [ColumnMapping(new []{"相机角度Y"})]
    public float cameraangleY;

    [ColumnMapping(new []{"相机角度Z"})]
    public float cameraangleZ;


    [ColumnMapping(new []{"相机视角"})]
    public int fieldofview;                           //视野


    [ColumnMapping(new []{"定格时间"})]
    public int lockStaytime;

    public Vector3 relatepos
    {
        // Builds a new Vector3 on every read. Vector3 is a struct, so changing the returned value
        // leaves relateposX to relateposZ as they were.
        get { return new Vector3(relateposX,relateposY,relateposZ);}
    }

    public Vector3 cameraangle
    {
        get { return new Vector3(cameraangleX, cameraangleY, cameraangleZ); }
    }
}
