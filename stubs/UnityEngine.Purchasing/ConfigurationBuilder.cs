// Stand-in for Unity IAP's UnityEngine.Purchasing.ConfigurationBuilder: the products to initialize the store with.
namespace UnityEngine.Purchasing
{
    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection( );

        public static ConfigurationBuilder Instance( StandardPurchasingModule module )
        {
            return new ConfigurationBuilder( );
        }

        public ConfigurationBuilder AddProduct( string id, ProductType type )
        {
            products.all.Add( new Product( new ProductDefinition( id, type ) ) );
            return this;
        }
    }
}
