using System.Collections.Generic;

/// <summary>
/// The look of a state (buff) on a character: the particles it shows and where.
/// </summary>
public class StateConfig
{
    public int type;
    public int stateId;
    public List<StatesParticleInfo> ParticleInfos = new List<StatesParticleInfo>();
}
