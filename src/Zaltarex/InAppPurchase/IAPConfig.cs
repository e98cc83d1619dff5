/*
 * Holds string constants for a product ID prefix and a validation key.
 */
namespace Zaltarex.InAppPurchase {

  public static class IAPConfig {
    // Namespace
    public const string NAMESPACE_PREFIX = "com.zaltarex.hopelessheroes.";
    public const string IAP_VALIDATION_API_KEY = "YOUR_IAP_VALIDATION_API_KEY";
  }

}
