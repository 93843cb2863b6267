/// <summary>
/// Base AI state holding parameters; process does nothing unless overridden.
/// </summary>
public class AIStateBase
{
    protected Cross.Variant _par;

    public AIStateBase()
    {
    }

    public virtual void process()
    {

    }
}
