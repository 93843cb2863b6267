/// <summary>
/// The player's current display settings: the graphic level and what it brings (from its
/// SystemSettingConfig row), how many players are shown around, and whether other players'
/// skill particles are shown.
/// </summary>
public class SystemSettingData
{
    public int GraphicLevel;
    public int QualityLevel;
    public int ShowParticleLevel;
    public int MaxParticleShowNum;
    public int ShowPlayerNumArround;
    public bool ShowOtherParticles = true;

    public void SetGraphicLevel(SystemSettingConfig config)
    {
        GraphicLevel = config.GraphicLevel;
        QualityLevel = config.QualityLevel;
        ShowParticleLevel = config.ShowParticleLevel;
        MaxParticleShowNum = config.MaxParticleShowNum;
    }
}
