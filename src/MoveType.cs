/// <summary>
/// How a skill effect moves: played in place, or flying as a bullet (one that other bullets can
/// stop, or one that goes through).
/// </summary>
public enum MoveType
{
    Positioned,
    Bullet,
    BulletNoCollider,
}
