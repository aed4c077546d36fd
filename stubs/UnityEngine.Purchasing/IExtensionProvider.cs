// Stand-in for Unity IAP's UnityEngine.Purchasing.IExtensionProvider: the store's extensions, handed to OnInitialized; none are called.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
    }
}
