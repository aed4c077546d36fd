using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the LOADING scene: saves levelName as the level to continue, in the form Menu.Awake reads,
/// and loads it.
/// </summary>
public class GameMenedjer : MonoBehaviour
{
    public static string levelName;

    SaveLevelClass sv = new SaveLevelClass();

    void Start()
    {
        sv.levelstring = levelName;
        PlayerPrefs.SetString("LVL", JsonUtility.ToJson(sv));
        SceneManager.LoadScene(levelName);
    }
}
