// Stand-in for Unity IAP's UnityEngine.Purchasing.ProductCollection: the products the store was initialized with.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>( );

        /// <summary>
        /// null for an id the store was not given.
        /// </summary>
        public Product WithID( string id )
        {
            return all.Find( p => p.definition.id == id );
        }
    }
}
