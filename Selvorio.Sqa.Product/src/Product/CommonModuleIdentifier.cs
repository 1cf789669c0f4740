using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// Product ids of modules that 013's SelvorioProductId does not list. The values are
    /// SelvorioProductId, so they compare directly with a module's ProductId.
    /// </summary>
    public static class CommonModuleIdentifier
    {
        /// <summary>
        /// The EBLUE5088 BLE module; it resets after a role change.
        /// </summary>
        public const SelvorioProductId EBLUE5088 = (SelvorioProductId)0x5088;
    }
}
