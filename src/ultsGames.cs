/*
 * Shows the owned ultimate abilities. Every frame, LateUpdate asks PurchaseManager about the
 * non-consumable products "hp", "dragon_friend", "immortal_shield", "white_storm" and "range" and
 * activates the matching objects. The purchase event does the same at the moment of purchase. Fire
 * is unlocked by FireMagicActive instead of a purchase and saved under "FireMagic". Any owned
 * product sets the static AdMo to 1.
 */
using Stores;
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class ultsGames : MonoBehaviour
{
    int score;
    public GameObject HPUlts;
    public GameObject Dragon;
    public GameObject Shield;
    public GameObject Storm;
    public GameObject Fire;
    public GameObject Range;
    public GameObject rangeBg;
    public GameObject SwordCircle;
    int FireMagic;
    /// <summary>
    /// Set to 1 by any owned or newly bought product. Nothing in this class sets it back to 0.
    /// </summary>
    public static int AdMo;

    /// <summary>
    /// Awake ends by hiding every ability object, plus Fire when FireMagic is 0. Objects for owned
    /// products are shown again by the first LateUpdate.
    /// </summary>
    void Awake()
    {
        if (PurchaseManager.CheckBuyState("hp"))
        {
            HPUlts.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("dragon_friend"))
        {
            Dragon.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("immortal_shield"))
        {
            Shield.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("white_storm"))
        {
            Storm.SetActive(true);
            AdMo = 1;
        }
        // Range is the only product with an else branch: without it, Range, rangeBg and
        // SwordCircle are hidden. This class only ever hides rangeBg and SwordCircle.
        if (PurchaseManager.CheckBuyState("range"))
        {
            Range.SetActive(true);
            AdMo = 1;
        }
        else
        {

            Range.SetActive(false);
            rangeBg.SetActive(false);
            SwordCircle.SetActive(false);
        }
        // This runs before FireMagic is read from PlayerPrefs below, so it sees the field's value
        // on entry to Awake.
        if (FireMagic == 1)
        {
            Fire.SetActive(true);
        }
        // The handlers are added here, so this instance receives purchase events from Awake
        // onward.
        PurchaseManager.OnPurchaseNonConsumable += PurchaseManager_OnPurchaseNonConsumable;
        PurchaseManager.OnPurchaseConsumable += PurchaseManager_OnPurchaseConsumable;
        if (PlayerPrefs.HasKey("UltsHP"))
        {
            int HP = PlayerPrefs.GetInt("UltsHP");
        }
        if (PlayerPrefs.HasKey("UltsDragon"))
        {
            int Dragon = PlayerPrefs.GetInt("UltsDragon");
        }
        if (PlayerPrefs.HasKey("UltsRange"))
        {
            int Range = PlayerPrefs.GetInt("UltsRange");
        }
        if (PlayerPrefs.HasKey("UltsStorm"))
        {
            int Sword = PlayerPrefs.GetInt("UltsStorm");
        }
        if (PlayerPrefs.HasKey("UltsShield"))
        {
            int Shield = PlayerPrefs.GetInt("UltsShield");
        }
        // When the key is absent, FireMagic keeps its earlier value.
        if (PlayerPrefs.HasKey("FireMagic"))
        {
            FireMagic = PlayerPrefs.GetInt("FireMagic");
        }
        if (FireMagic == 1)
        {
            Fire.SetActive(true);
        }

        HPUlts.SetActive(false);
        Dragon.SetActive(false);
        Shield.SetActive(false);
        Storm.SetActive(false);
        Range.SetActive(false);
        rangeBg.SetActive(false);
        SwordCircle.SetActive(false);

        if (FireMagic == 0)
        {
            Fire.SetActive(false);
        }
    }
    /// <summary>
    /// Runs every frame after Update and reapplies ownership. A product reported by CheckBuyState
    /// therefore shows even without the purchase event. Fire is turned on here but never off.
    /// </summary>
    void LateUpdate()
    {
        if (PurchaseManager.CheckBuyState("hp"))
        {
            HPUlts.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("dragon_friend"))
        {
            Dragon.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("immortal_shield"))
        {
            Shield.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("white_storm"))
        {
            Storm.SetActive(true);
            AdMo = 1;
        }
        if (PurchaseManager.CheckBuyState("range"))
        {
            Range.SetActive(true);
            AdMo = 1;
        }
        else
        {

            Range.SetActive(false);
            rangeBg.SetActive(false);
            SwordCircle.SetActive(false);
        }
        if (FireMagic == 1)
        {
            Fire.SetActive(true);
        }
    }
    /// <summary>
    /// Consumable purchases are only logged.
    /// </summary>
    void PurchaseManager_OnPurchaseConsumable(PurchaseEventArgs args)
    {
        Debug.Log("BUY" + args.purchasedProduct.definition.id + "Connsum");
    }
    /// <summary>
    /// Product ids must match exactly; an id not listed here is only logged. Unlike LateUpdate,
    /// this handler never hides Range.
    /// </summary>
    void PurchaseManager_OnPurchaseNonConsumable(PurchaseEventArgs args)
    {
        Debug.Log("BUY!!!!!!" + args.purchasedProduct.definition.id + "nonConnsum");
        if (args.purchasedProduct.definition.id == "hp")
        {
            HPUlts.SetActive(true);
            AdMo = 1;
        }
        if (args.purchasedProduct.definition.id == "dragon_friend")
        {
            Dragon.SetActive(true);
            AdMo = 1;
        }
        if (args.purchasedProduct.definition.id == "immortal_shield")
        {
            Shield.SetActive(true);
            AdMo = 1;
        }
        if (args.purchasedProduct.definition.id == "white_storm")
        {
            Storm.SetActive(true);
            AdMo = 1;
        }
        if (args.purchasedProduct.definition.id == "range")
        {
            Range.SetActive(true);
            AdMo = 1;
        }
    }
    
    void Update()
    {
    
    }

    /// <summary>
    /// Saves FireMagic as 1. The Fire object appears on the next LateUpdate, and the saved key
    /// keeps it unlocked in later Awake calls.
    /// </summary>
    public void FireMagicActive()
    {
        FireMagic = 1;
        PlayerPrefs.SetInt("FireMagic", FireMagic);
    }
}
