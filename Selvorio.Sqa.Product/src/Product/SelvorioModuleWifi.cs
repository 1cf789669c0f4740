using System.Linq;
using System.Text;

using Selvorio.Host.Messages.ACM;
using Selvorio.Sqa.Product.Structure;
using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// Wi-Fi management: on/off, join/leave an AP, station status, soft AP.
    /// </summary>
    public class SelvorioModuleWifi : SelvorioModuleHostPart
    {
        public SelvorioModuleWifi(SelvorioModuleHostComm comm)
            : base(comm)
        {
        }

        /// <summary>
        /// The Wi-Fi MAC address, or null when the module does not give it.
        /// </summary>
        public MacAddress GetMacAddress()
        {
            var leaf = Send<WifiManagementResponseLeafAttributeGetWifiMacAddress>(
                Builder.BuildWifiRequest(new WifiManagementRequestLeafAttributeGetWifiMacAddress(), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success ? leaf.WifiMacAddress : null;
        }

        public AcmStaStatusCode GetStationStatus()
        {
            return SendForValue<WifiManagementResponseLeafAttributeGetStaStatus>(
                Builder.BuildWifiGetStaStatusRequest(NeedConfirmation)).StaStatusCode;
        }

        /// <summary>
        /// Turns Wi-Fi on or off; true when the module reports success.
        /// </summary>
        public bool SetWifiStatus(bool on)
        {
            AcmReturnCode? code;
            if (on)
            {
                var leaf = Send<WifiManagementResponseLeafAttributeWifiOn>(Builder.BuildWifiRequest(new WifiManagementRequestLeafAttributeWifiOn(), NeedConfirmation));
                code = leaf == null ? (AcmReturnCode?)null : leaf.ReturnCode;
            }
            else
            {
                var leaf = Send<WifiManagementResponseLeafAttributeWifiOff>(Builder.BuildWifiRequest(new WifiManagementRequestLeafAttributeWifiOff(), NeedConfirmation));
                code = leaf == null ? (AcmReturnCode?)null : leaf.ReturnCode;
            }
            return code == AcmReturnCode.Success;
        }

        /// <summary>
        /// Joins an AP. The security and band values of 013 and 006 share their numbers. bssId may
        /// be null (all zero) when bssType does not name one.
        /// </summary>
        public bool Join(string ssid, WifiSecurity security, string password, byte channel, WifiBssType bssType, WifiBand band, MacAddress bssId)
        {
            byte[] ssidBytes = Encoding.ASCII.GetBytes(ssid ?? "");
            byte[] passwordBytes = Encoding.ASCII.GetBytes(password ?? "");
            var request = new WifiManagementRequestLeafAttributeWifiJoin(
                (byte)ssidBytes.Length, Fixed(ssidBytes, 32), (WifiSecurityCode)security,
                (byte)passwordBytes.Length, Fixed(passwordBytes, 64), (WifiBandType)band,
                channel, bssType, bssId ?? new MacAddress());
            var leaf = Send<WifiManagementResponseLeafAttributeWifiJoin>(Builder.BuildWifiRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        public bool Leave()
        {
            var leaf = Send<WifiManagementResponseLeafAttributeWifiLeave>(Builder.BuildWifiRequest(new WifiManagementRequestLeafAttributeWifiLeave(), NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        /// <summary>
        /// Starts the module's soft AP with the given settings.
        /// </summary>
        public bool SetupApMode(SoftApConfigParam param)
        {
            byte[] ssidBytes = Encoding.ASCII.GetBytes(param.Ssid ?? "");
            byte[] passwordBytes = Encoding.ASCII.GetBytes(param.Password ?? "");
            var request = new WifiManagementRequestLeafAttributeSetupApMode(
                (byte)ssidBytes.Length, Fixed(ssidBytes, 32), (byte)passwordBytes.Length, Fixed(passwordBytes, 64),
                (WifiSecurityCode)param.Security, param.Channel,
                param.IpAddress ?? IpAddress.Default, param.SubnetMask ?? IpAddress.Default, param.Gateway ?? IpAddress.Default);
            var leaf = Send<WifiManagementResponseLeafAttributeSetupApMode>(Builder.BuildWifiRequest(request, NeedConfirmation));
            return leaf != null && leaf.ReturnCode == AcmReturnCode.Success;
        }

        public AcmWifiInterface GetWifiInterface()
        {
            return SendForValue<WifiManagementResponseLeafAttributeGetInterface>(
                Builder.BuildWifiRequest(new WifiManagementRequestLeafAttributeGetInterface(), NeedConfirmation)).Interface;
        }

        /// <summary>
        /// The fixed-size, zero-padded block the ACM leaf carries (longer input is cut).
        /// </summary>
        private static byte[] Fixed(byte[] bytes, int size)
        {
            return bytes.Concat(new byte[size]).Take(size).ToArray();
        }
    }
}
