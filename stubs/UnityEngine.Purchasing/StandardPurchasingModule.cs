// Stand-in for Unity IAP's UnityEngine.Purchasing.StandardPurchasingModule: the module that picks the store, here always Stores.AppStore.
namespace UnityEngine.Purchasing
{
    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance( )
        {
            return new StandardPurchasingModule( );
        }
    }
}
