// Stand-in for Unity IAP's UnityEngine.Purchasing.IStoreListener: what the store reports to the game's store client.
namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
        void OnInitialized( IStoreController controller, IExtensionProvider extensions );

        PurchaseProcessingResult ProcessPurchase( PurchaseEventArgs e );

        void OnPurchaseFailed( Product product, PurchaseFailureReason failureReason );
    }
}
