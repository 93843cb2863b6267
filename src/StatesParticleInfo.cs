/// <summary>
/// One particle of a state's look: the effect and the bind point it hangs on.
/// </summary>
public class StatesParticleInfo
{
    public string effectName = string.Empty;
    public string effectParentName = string.Empty;
}
