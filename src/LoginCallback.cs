/// <summary>
/// Called when the platform's sign-in ends (one for success, one for failure or cancel).
/// </summary>
public delegate void LoginCallback();
