/*
 * Sells three evolution levels for the Range ult, charging coins from GameManager and recording
 * the level in EvoRange and the "UltsRange" preference. Each level method is a button callback:
 * with enough coins it sets and saves the level, spawns an effect prefab destroyed after two
 * seconds, and subtracts the price; otherwise it shows tpNoMoney and leaves only that level's
 * button interactable. InterectblRange reads EvoRange every frame to pick the open button.
 */
using UnityEngine;
using UnityEngine.UI;

public class EvoUltRange : MonoBehaviour
{
    /// <summary>
    /// Bought level: 0 before any purchase, then 1 to 3; shared with AwakeGoUlts and
    /// InterectblRange.
    /// </summary>
    public static int EvoRange;

    public GameObject tpNoMoney;

    public GameObject EvoPref;
    public Transform EvoPrefPos;

    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("UltsRange"))
        {
        EvoRange = PlayerPrefs.GetInt("UltsRange");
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
            EvoRange = 1;
            // Saved at once so AwakeGoUlts and Start restore the level on a later scene load.
            PlayerPrefs.SetInt("UltsRange", EvoRange);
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
            EvoRange = 2;
            PlayerPrefs.SetInt("UltsRange", EvoRange);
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
            EvoRange = 3;
            PlayerPrefs.SetInt("UltsRange", EvoRange);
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
