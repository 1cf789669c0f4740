using Selvorio.Host.Messages.ACM;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// Composes ACM request messages: version 1, the CFM bit when a confirmation is wanted, and the
    /// branch for the leaf. The message id is filled in by the sender. The checksum byte is 0: the
    /// modules run with checksum type None.
    /// </summary>
    public class AcmBuilder
    {
        private static readonly AcmBuilder instance = new AcmBuilder();

        public static AcmBuilder Instance { get { return instance; } }

        private AcmBuilder()
        {
        }

        public SelvorioControllerMessageRequest BuildRequest(BranchRequest branch, bool needConfirm)
        {
            return new SelvorioControllerMessageRequest(new AcmVersion(1, 0, (byte)(needConfirm ? 1 : 0)), 0, branch, 0);
        }

        public SelvorioControllerMessageRequest BuildSystemRequest(SystemManagementRequestLeafAttribute leaf, bool needConfirm)
        {
            return BuildRequest(new BranchRequestSystemManagement(leaf), needConfirm);
        }

        public SelvorioControllerMessageRequest BuildWifiRequest(WifiManagementRequestLeafAttribute leaf, bool needConfirm)
        {
            return BuildRequest(new BranchRequestWifiManagement(leaf), needConfirm);
        }

        public SelvorioControllerMessageRequest BuildNetworkRequest(NetworkManagementRequestLeafAttribute leaf, bool needConfirm)
        {
            return BuildRequest(new BranchRequestNetworkManagement(leaf), needConfirm);
        }

        public SelvorioControllerMessageRequest BuildBtRequest(BluetoothManagementRequestLeafAttribute leaf, bool needConfirm)
        {
            return BuildRequest(new BranchRequestBluetoothManagement(leaf), needConfirm);
        }

        public SelvorioControllerMessageRequest BuildBleRequest(BluetoothLowEnergyManagementRequestLeafAttribute leaf, bool needConfirm)
        {
            return BuildRequest(new BranchRequestBluetoothLowEnergyManagement(leaf), needConfirm);
        }

        public SelvorioControllerMessageRequest BuildWifiGetStaStatusRequest(bool needConfirm)
        {
            return BuildWifiRequest(new WifiManagementRequestLeafAttributeGetStaStatus(), needConfirm);
        }
    }
}
