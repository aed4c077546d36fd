// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductDefinition: a product's id and type.
namespace UnityEngine.Purchasing
{
    public class ProductDefinition
    {
        public string id { get; }

        public ProductType type { get; }

        internal ProductDefinition( string id, ProductType type )
        {
            this.id = id;
            this.type = type;
        }
    }
}
