/*
 * Sells three evolution levels for the Dragon ult, charging coins from GameManager and recording
 * the level in EvoDragon and the "UltsDragon" preference. Each level method is a button callback:
 * with enough coins it sets and saves the level, spawns an effect prefab destroyed after two
 * seconds, and subtracts the price; otherwise it shows tpNoMoney and leaves only that level's
 * button interactable. InteractbleDragon reads EvoDragon every frame to pick the open button.
 */
using UnityEngine;
using UnityEngine.UI;

public class EvoUltDragon : MonoBehaviour
{
    /// <summary>
    /// Bought level: 0 before any purchase, then 1 to 3; shared with AwakeGoUlts and
    /// InteractbleDragon.
    /// </summary>
    public static int EvoDragon;

    public GameObject tpNoMoney;

    public GameObject EvoPref;
    public Transform EvoPrefPos;

    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("UltsDragon"))
        {
        EvoDragon = PlayerPrefs.GetInt("UltsDragon");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void EvoHpLvl1()
    {
        // Price 150 coins; with exactly 150 the check passes and the balance drops to 0.
        if (GameManager.Instance.CollectedCoins >= 150)
        {
            EvoDragon = 1;
            // Saved at once so AwakeGoUlts and Start restore the level on a later scene load.
            PlayerPrefs.SetInt("UltsDragon", EvoDragon);
            GameObject EvoRef = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(EvoRef, 2);
            GameManager.Instance.CollectedCoins -= 150;
        } 
        else
        {
            tpNoMoney.SetActive(true);
            buttonEvoLevel1.interactable = true;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = false;
        }
    }
    
    
    public void EvoHpLvl2()
    {
        // Prices rise by level: 150, 250, then 350 coins.
        if (GameManager.Instance.CollectedCoins >= 250)
        {
            EvoDragon = 2;
            PlayerPrefs.SetInt("UltsDragon", EvoDragon);
            GameObject EvoRef = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(EvoRef, 2);
            GameManager.Instance.CollectedCoins -= 250;
        } 
        else
        {
            tpNoMoney.SetActive(true);
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = true;
            buttonEvoLevel3.interactable = false;
        }
    }

    public void EvoHpLvl3()
    {
        if (GameManager.Instance.CollectedCoins >= 350)
        {
            EvoDragon = 3;
            PlayerPrefs.SetInt("UltsDragon", EvoDragon);
            GameObject EvoRef = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(EvoRef, 2);
            GameManager.Instance.CollectedCoins -= 350;
        } 
        else
        {
            tpNoMoney.SetActive(true);
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = true;
        }
    }

    public void CloseNoMoney()
    {
        tpNoMoney.SetActive(false);
    }
}
