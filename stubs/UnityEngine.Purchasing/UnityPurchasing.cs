// Stand-in for Unity IAP's UnityEngine.Purchasing.UnityPurchasing: starts the store; it is up at once.
using Stores;

namespace UnityEngine.Purchasing
{
    public static class UnityPurchasing
    {
        public static void Initialize( IStoreListener listener, ConfigurationBuilder builder )
        {
            AppStore store = new AppStore( listener, builder.products );
            listener.OnInitialized( store, store );
        }
    }
}
