/*
 * Sells three storm upgrade levels at 150, 250 and 350 coins. The bought level goes into the
 * static EvoStorm and is saved under the PlayerPrefs key "UltsStorm", which Start restores.
 * InteretcblStorm polls EvoStorm every frame to enable the next level's button. A purchase saves
 * the level, shows a 2-second effect at EvoPrefPos and deducts the price; too few coins opens
 * tpNoMoney.
 */
using UnityEngine;
using UnityEngine.UI;

public class EvoUltStorm : MonoBehaviour
{
    /// <summary>
    /// Static so that InteretcblStorm can read it directly. It defaults to 0 when "UltsStorm" was
    /// never saved.
    /// </summary>
    public static int EvoStorm;

    public GameObject tpNoMoney;

    public GameObject EvoPref;

    public Transform EvoPrefPos;

    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;

    // Use this for initialization
    void Start ()
    {
        if (PlayerPrefs.HasKey("UltsStorm"))
        {
            EvoStorm = PlayerPrefs.GetInt("UltsStorm");
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    public void EvoHpLvl1()
    {
        // With exactly 150 coins the purchase goes through and leaves 0 coins. This method does
        // not check whether level 1 is already owned.
        if (GameManager.Instance.CollectedCoins >= 150)
        {
            EvoStorm = 1;
            PlayerPrefs.SetInt("UltsStorm", EvoStorm);

            // The spawned effect is destroyed 2 seconds later, so effects from repeated purchases
            // do not accumulate.
            GameObject prefEvo = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(prefEvo, 2f);
            GameManager.Instance.CollectedCoins -= 150;
        }
        else
        {
            // On failure, only this level's button stays enabled, so the same level can be tried
            // again.
            tpNoMoney.SetActive(true);
            buttonEvoLevel1.interactable = true;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = false;
        }
    }

    public void EvoHpLvl2()
    {
        if (GameManager.Instance.CollectedCoins >= 250)
        {
            EvoStorm = 2;
            PlayerPrefs.SetInt("UltsStorm", EvoStorm);

            GameObject prefEvo = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(prefEvo, 2f);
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
            EvoStorm = 3;
            PlayerPrefs.SetInt("UltsStorm", EvoStorm);
            GameObject prefEvo = Instantiate(EvoPref, EvoPrefPos.transform.position, Quaternion.identity);
            Destroy(prefEvo, 2f);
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


    /// <summary>
    /// Hides the no-money panel; the buttons keep their states.
    /// </summary>
    public void CloseNoMoney()
    {
        tpNoMoney.SetActive(false);
    }
}
