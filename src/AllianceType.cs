/// <summary>
/// How a character stands to the player: friend, teammate, enemy or neutral.
/// </summary>
public enum AllianceType
{
    NeutralCharacter,
    FriendCharacter,
    TeammateCharacter,
    EnemyCharacter,
    FriendMonster,
    EnemyMonster,
}
