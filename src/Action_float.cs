/// <summary>
/// Called with a value that changes over time.
/// </summary>
public delegate void Action_float(float value);
