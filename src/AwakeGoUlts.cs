/*
 * Copies each saved ult evolution level from PlayerPrefs into the matching static field during
 * Awake, ahead of Start callbacks of objects loaded with the scene, so scripts reading those
 * statics see stored progress; a key never saved leaves its field unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AwakeGoUlts : MonoBehaviour
{
    private void Awake()
    {
        if (PlayerPrefs.HasKey("UltsHP"))
        {
            EvoUltHP.EvoHp = PlayerPrefs.GetInt("UltsHP");
        }
        if (PlayerPrefs.HasKey("UltsDragon"))
        {
            EvoUltDragon.EvoDragon = PlayerPrefs.GetInt("UltsDragon");
        }
        if (PlayerPrefs.HasKey("UltsRange"))
        {
            EvoUltRange.EvoRange = PlayerPrefs.GetInt("UltsRange");
        }
        if (PlayerPrefs.HasKey("UltsShield"))
        {
            EvoUltShield.EvoShield = PlayerPrefs.GetInt("UltsShield");
        }
        if (PlayerPrefs.HasKey("UltsStorm"))
        {
            EvoUltStorm.EvoStorm = PlayerPrefs.GetInt("UltsStorm");
        }
    }
    void Start()
    {
        
       
    }
}
