using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The game's store client: sells the five abilities as non-consumable products and tells which are owned.
/// </summary>
public class PurchaseManager : MonoBehaviour, IStoreListener
{
    private static IStoreController controller;

    private static readonly string[] abilities = { "hp", "dragon_friend", "immortal_shield", "white_storm", "range" };

    public static event Action<PurchaseEventArgs> OnPurchaseNonConsumable;
    public static event Action<PurchaseEventArgs> OnPurchaseConsumable;

    private void Awake()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string id in abilities)
        {
            builder.AddProduct(id, ProductType.NonConsumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// False while the store is not up.
    /// </summary>
    public static bool CheckBuyState(string id)
    {
        if (controller == null)
        {
            return false;
        }
        return controller.products.WithID(id).hasReceipt;
    }

    /// <summary>
    /// For the buy buttons: id is the product the button sells.
    /// </summary>
    public void BuyNonConsumable(string id)
    {
        controller.InitiatePurchase(id);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        PurchaseManager.controller = controller;
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.definition.type == ProductType.Consumable)
        {
            OnPurchaseConsumable?.Invoke(args);
        }
        else
        {
            OnPurchaseNonConsumable?.Invoke(args);
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
    }
}
