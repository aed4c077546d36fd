/*
 * Marked serializable, so Unity can serialize its public levelstring field.
 */
using UnityEngine;

[System.Serializable]
public class SaveLevelClass 
{
public string levelstring;
}
