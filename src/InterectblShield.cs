/*
 * Each frame, maps EvoUltShield.EvoShield to button states: level n enables only the button for
 * level n+1, and level 3 disables all three buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterectblShield : MonoBehaviour
{
    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;


    // Use this for initialization
    void Awake()
    {
        // This is the level 0 state. Update leaves the buttons untouched at level 0, so these
        // settings hold until a level from 1 to 3 appears.
        buttonEvoLevel1.interactable = true;
        buttonEvoLevel2.interactable = false;
        buttonEvoLevel3.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The checks are independent ifs, but only one can match a given value. Any value outside
        // 1 to 3 changes nothing.
        if (EvoUltShield.EvoShield == 1)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = true;
            buttonEvoLevel3.interactable = false;
        }
        if (EvoUltShield.EvoShield == 2)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = true;
        }
        if (EvoUltShield.EvoShield == 3)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = false;
        }
    }
}
