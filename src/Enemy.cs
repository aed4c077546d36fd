using UnityEngine;

/// <summary>
/// An enemy in the level; the IEnemeState states act on it.
/// </summary>
public class Enemy : MonoBehaviour
{
}
