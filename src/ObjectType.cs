/// <summary>
/// What kind of thing a controller in the scene stands for.
/// </summary>
public enum ObjectType
{
    MajorCharacter,
    RemoteCharacter,
    Monster,
    Boss,
    Npc,
    Elf,
    Baobao,
    Mount,
    DropItem,
    ModelObj,
    Assistant,
    Trap,
    ParticleTrigger,
}
