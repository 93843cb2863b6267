/// <summary>
/// The shader looks of monsters: the flash of a hit and the fade out of a death, played by
/// ShaderEffectManager's material effects; the look in play is kept on the controller.
/// </summary>
public class ShaderEfectManagerN
{
    private const float FadeTime = 1f;

    public static void PlayMonsterHitEffect(BaseController bc)
    {
        bc.lastShaderEffType = eShaderEffectType.MonsterHit;
        if (ShaderEffectManager.Instance != null)
        {
            ShaderEffectManager.PlayerHitEffect(bc);
        }
    }

    /// <summary>
    /// A fade in (a monster appearing) or out (a monster dying); onOver runs when the fade out is
    /// over (at once for a fade in or without the effects).
    /// </summary>
    public static void PlayMonsterFadeShaderEffect(BaseController bc, eShaderEffectType type, System.Action onOver = null)
    {
        bc.lastShaderEffType = type;
        if (type == eShaderEffectType.MonsterFadeOff && ShaderEffectManager.Instance != null)
        {
            ShaderEffectManager.PlayDieEffect(bc, FadeTime, onOver);
        }
        else if (onOver != null)
        {
            onOver();
        }
    }
}
