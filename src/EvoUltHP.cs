/*
 * Sells three evolution levels for the HP ult, charging coins from GameManager and recording the
 * level in EvoHp and the "UltsHP" preference. Each level method is a button callback: with enough
 * coins it sets and saves the level, spawns an effect prefab destroyed after two seconds, and
 * subtracts the price; otherwise it shows tpNoMoney and leaves only that level's button
 * interactable. InterectbleEvo reads EvoHp every frame to pick the open button.
 */
using UnityEngine;
using UnityEngine.UI;

public class EvoUltHP : MonoBehaviour
{
    /// <summary>
    /// Bought level: 0 before any purchase, then 1 to 3; shared with AwakeGoUlts and
    /// InterectbleEvo.
    /// </summary>
    public static int EvoHp;

    public GameObject tpNoMoney;

    public GameObject EvoPref;
    public Transform EvoPrefPos;

    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.HasKey("UltsHP"))
        {
        EvoHp = PlayerPrefs.GetInt("UltsHP");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void EvoHpLvl1()
    {
        // Price 100 coins; with exactly 100 the check passes and the balance drops to 0.
        if (GameManager.Instance.CollectedCoins >= 100)
        {
            EvoHp = 1;
            // Saved at once so AwakeGoUlts and Start restore the level on a later scene load.
            PlayerPrefs.SetInt("UltsHP", EvoHp);
            GameObject EvoRef = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(EvoRef, 2);
            GameManager.Instance.CollectedCoins -= 100;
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
        // Prices rise by level: 100, 150, then 200 coins.
        if (GameManager.Instance.CollectedCoins >= 150)
        {
            EvoHp = 2;
            PlayerPrefs.SetInt("UltsHP", EvoHp);
            GameObject EvoRef = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(EvoRef, 2);
            GameManager.Instance.CollectedCoins -= 150;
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
        if (GameManager.Instance.CollectedCoins >= 200)
        {
            EvoHp = 3;
            PlayerPrefs.SetInt("UltsHP", EvoHp);
            GameObject EvoRef = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(EvoRef, 2);
            GameManager.Instance.CollectedCoins -= 200;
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
