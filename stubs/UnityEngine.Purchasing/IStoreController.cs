// Stand-in for Unity IAP's UnityEngine.Purchasing.IStoreController: the initialized store's products and purchases.
namespace UnityEngine.Purchasing
{
    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase( string productId );
    }
}
