using UnityEngine;

/// <summary>
/// Static music and sound volumes, written by Menu.SetMusic and Menu.SetSound.
/// </summary>
public class Global
{
    public static float musicLevel;
    public static float soundLevel;
}
