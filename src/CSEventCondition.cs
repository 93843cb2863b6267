using System;

/// <summary>
/// A condition a cutscene waits on (PauseResumeCutscene): entered with the event's data, checked
/// every frame until it passes, then exited.
/// </summary>
public abstract class CSEventCondition
{
    public virtual void OnEnter(object[] param)
    {
    }

    public abstract bool OnCheck();

    public virtual void OnExit()
    {
    }

    /// <summary>
    /// The event's data at index i as a number (def when absent or not a number).
    /// </summary>
    protected static float Num(object[] param, int i, float def)
    {
        float v;
        if (param != null && i < param.Length && param[i] != null && float.TryParse(Convert.ToString(param[i]), out v))
        {
            return v;
        }
        return def;
    }

    protected static string Str(object[] param, int i)
    {
        return param != null && i < param.Length && param[i] != null ? Convert.ToString(param[i]) : string.Empty;
    }
}
