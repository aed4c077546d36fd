using UnityEngine;

/// <summary>
/// The scene's coin holder.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public int CollectedCoins;

    private void Awake()
    {
        Instance = this;
    }
}
