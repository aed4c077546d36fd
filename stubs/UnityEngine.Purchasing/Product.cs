// Stand-in for Unity IAP's UnityEngine.Purchasing.Product: a product and, once bought, its receipt.
namespace UnityEngine.Purchasing
{
    public class Product
    {
        public ProductDefinition definition { get; }

        public string receipt { get; internal set; }

        public bool hasReceipt => receipt != null;

        internal Product( ProductDefinition definition )
        {
            this.definition = definition;
        }
    }
}
