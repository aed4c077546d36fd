/*
 * Leaves only the next HP evolution button to buy interactable, polling EvoUltHP.EvoHp every
 * frame. Awake opens level 1 alone; once level 1 is bought level 2 opens, then level 3, and level
 * 3 closes all three.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterectbleEvo : MonoBehaviour
{
    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;
    void Awake()
    {
        buttonEvoLevel1.interactable = true;
        buttonEvoLevel2.interactable = false;
        buttonEvoLevel3.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Any value outside 1 to 3 leaves the buttons as last set.
        if (EvoUltHP.EvoHp == 1)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = true;
            buttonEvoLevel3.interactable = false;
        }
        if (EvoUltHP.EvoHp == 2)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = true;
        }
        if (EvoUltHP.EvoHp == 3)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = false;
        }
    }
}
