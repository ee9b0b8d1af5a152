/*
 * Interface for receiving a successful purchase, passed as a product identifier string.
 */
namespace TorlaRa{
public interface IinAppPurchaseEvents
{
    void PurchaseSuccessful(string SKU);
}
}
