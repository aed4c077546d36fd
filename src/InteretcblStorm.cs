/*
 * Every frame, turns EvoUltStorm.EvoStorm into button states: level n leaves only the level n+1
 * button enabled, and level 3 disables them all.
 */
using UnityEngine;
using UnityEngine.UI;

public class InteretcblStorm : MonoBehaviour
{
    public Button buttonEvoLevel1;
    public Button buttonEvoLevel2;
    public Button buttonEvoLevel3;


    // Use this for initialization
    void Awake()
    {
        // This is the starting state for level 0. Update changes it only once EvoStorm becomes 1,
        // 2 or 3.
        buttonEvoLevel1.interactable = true;
        buttonEvoLevel2.interactable = false;
        buttonEvoLevel3.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        // A value such as 0 matches none of the checks, so button changes made elsewhere, such as
        // on a failed purchase, persist.
        if (EvoUltStorm.EvoStorm == 1)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = true;
            buttonEvoLevel3.interactable = false;
        }
        if (EvoUltStorm.EvoStorm == 2)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = true;
        }
        if (EvoUltStorm.EvoStorm == 3)
        {
            buttonEvoLevel1.interactable = false;
            buttonEvoLevel2.interactable = false;
            buttonEvoLevel3.interactable = false;
        }
    }
}
