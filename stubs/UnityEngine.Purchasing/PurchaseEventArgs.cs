// Stand-in for Unity IAP's UnityEngine.Purchasing.PurchaseEventArgs: the product a purchase bought.
namespace UnityEngine.Purchasing
{
    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }

        internal PurchaseEventArgs( Product purchasedProduct )
        {
            this.purchasedProduct = purchasedProduct;
        }
    }
}
