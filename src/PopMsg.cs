using UnityEngine;


/// <summary>
/// 持续弹框 多行信息显示 
/// </summary>
public class PopMsg
{
    /// <summary>
    /// 资源文本id
    /// </summary>
    public int resid;
    /// <summary>
    /// 消息持续时间
    /// </summary>
    public float time;
    /// <summary>
    /// time is the display duration for the text named by resid.
    /// </summary>
    public PopMsg(int id, float tm)
    {
        resid = id;
        time = tm;
    }
}
