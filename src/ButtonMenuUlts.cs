/*
 * Keeps five purchase buttons and their five evolution buttons in step with purchase state polled
 * from PurchaseManager. Start locks every evolution button; then each LateUpdate checks one
 * product id per pair, disabling the purchase button and enabling its evolution button once
 * bought. Nothing here sets an evolution button back to non-interactable after Start, so an unlock
 * lasts for the life of this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMenuUlts : MonoBehaviour
{
    public Button button1;
    public Button button2;
    public Button button3;
    public Button button4;
    public Button button5;

    public Button buttonevo1;
    public Button buttonevo2;
    public Button buttonevo3;
    public Button buttonevo4;
    public Button buttonevo5;
    // Start is called before the first frame update
    void Start()
    {
        // Locked at start so an evolution button opens only after LateUpdate sees its product as
        // bought.
        buttonevo1.interactable = false;
        buttonevo2.interactable = false;
        buttonevo3.interactable = false;
        buttonevo4.interactable = false;
        buttonevo5.interactable = false;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Product ids map to pairs 1 to 5 in order: hp, dragon_friend, immortal_shield,
        // white_storm, range.
        if (PurchaseManager.CheckBuyState("hp"))
        {
            button1.interactable = false;
            buttonevo1.interactable = true;
        } else {
            button1.interactable = true;
        }
        if (PurchaseManager.CheckBuyState("dragon_friend"))
        {
            button2.interactable = false;
            buttonevo2.interactable = true;
        } else {
            button2.interactable = true;
        }
        if (PurchaseManager.CheckBuyState("immortal_shield"))
        {
            button3.interactable = false;
            buttonevo3.interactable = true;
        } else {
            button3.interactable = true;
        }
        if (PurchaseManager.CheckBuyState("white_storm"))
        {
            button4.interactable = false;
            buttonevo4.interactable = true;
        } else {
            button4.interactable = true;
        }
        if (PurchaseManager.CheckBuyState("range"))
        {
            button5.interactable = false;
            buttonevo5.interactable = true;
        } else {
            button5.interactable = true;
        }
    }
}
