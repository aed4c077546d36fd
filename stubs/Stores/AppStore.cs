// Stand-in for the app store behind Unity IAP. It answers unpaid: a purchase fails and no product has a
// receipt. Only a test's own call to AnswerPaid makes it answer paid.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

namespace Stores
{
    public class AppStore : IStoreController, IExtensionProvider
    {
        internal static bool paid;
        internal static readonly HashSet<string> owned = new HashSet<string>( );

        readonly IStoreListener listener;

        public ProductCollection products { get; }

        internal AppStore( IStoreListener listener, ProductCollection products )
        {
            this.listener = listener;
            this.products = products;
            foreach ( Product p in products.all )
            {
                if ( owned.Contains( p.definition.id ) )
                {
                    p.receipt = p.definition.id;
                }
            }
        }

        public static void AnswerPaid( )
        {
            paid = true;
        }

        public void InitiatePurchase( string productId )
        {
            Product product = products.WithID( productId );
            if ( !paid )
            {
                Console.WriteLine( "store: purchase of " + productId + " declined" );
                listener.OnPurchaseFailed( product, PurchaseFailureReason.PaymentDeclined );
                return;
            }
            owned.Add( productId );
            product.receipt = productId;
            Console.WriteLine( "store: " + productId + " bought" );
            listener.ProcessPurchase( new PurchaseEventArgs( product ) );
        }
    }
}
