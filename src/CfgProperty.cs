using System.Reflection;

/// <summary>
/// Base of the records whose values the config checks name by field, such as the player's role
/// (a check like {name:"level", min:30} reads the field called level).
/// </summary>
public class CfgProperty
{
    /// <summary>
    /// True when the record has a public field or property of that name.
    /// </summary>
    public bool hasOwnProperty(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        System.Type type = GetType();
        return type.GetField(name, BindingFlags.Public | BindingFlags.Instance) != null
            || type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance) != null;
    }
}
