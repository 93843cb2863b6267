/// <summary>
/// One timer of TimerManager: its method, how long until it runs (delay, in milliseconds or, by
/// frame, in frames), whether it repeats, and when it runs next (exeTime).
/// </summary>
public class TimerHandler
{
    public bool userFrame;
    public bool repeat;
    public int delay;
    public System.Action method;
    public float exeTime;
}
