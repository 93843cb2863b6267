/// <summary>
/// The shader looks of monsters: the flash of a hit and the fade out of a death, played by
/// ShaderEffectManager's material effects; the look in play is kept on the controller.
/// </summary>
public static class ShaderEfectManagerN
{
    private const float HitTime = 0.2f;
    private const float FadeTime = 1f;

    public static void PlayMonsterHitEffect(BaseController bc)
    {
        bc.lastShaderEffType = eShaderEffectType.MonsterHit;
        if (ShaderEffectManager.Instance != null)
        {
            ShaderEffectManager.PlayerHitEffect(bc, HitTime);
        }
    }

    public static void PlayMonsterFadeShaderEffect(BaseController bc, eShaderEffectType type)
    {
        bc.lastShaderEffType = type;
        if (type == eShaderEffectType.MonsterFadeOff && ShaderEffectManager.Instance != null)
        {
            ShaderEffectManager.PlayDieEffect(bc, FadeTime, null);
        }
    }
}
