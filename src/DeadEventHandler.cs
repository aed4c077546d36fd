/// <summary>
/// Parameterless void delegate type, so its handlers receive no arguments.
/// </summary>
public delegate void DeadEventHandler();
