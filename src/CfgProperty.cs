/// <summary>
/// Something whose attributes the config's checks name (RoleInfo): whether it has one of a name.
/// </summary>
public interface CfgProperty
{
    bool hasOwnProperty(string name);
}
