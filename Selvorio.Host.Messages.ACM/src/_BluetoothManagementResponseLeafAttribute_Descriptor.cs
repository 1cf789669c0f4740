/*
 * Metadata for the response leaf family as a structure classified by BluetoothManagementLeaf. The
 * base receives the Leaf descriptor as the classifier field, and GetCommonFields reports it as the
 * only shared field. GetSubStructures maps each classifier value to its subclass, with Default
 * having no value. Its 21 tagged entries match the branches of StaticUnpack in the same order.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    // Descriptor for BluetoothManagementResponseLeafAttribute
    internal class _BluetoothManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<BluetoothManagementResponseLeafAttribute, BluetoothManagementLeaf>, ICanGetSubStructurees
    {
        public _BluetoothManagementResponseLeafAttribute_Descriptor()
            : base("BluetoothManagementResponseLeafAttribute", "Bluetooth Management Response Leaf Attribute", "", null, new BluetoothManagementResponseLeafAttribute_LeafFieldDescriptor())
        { }

        /// <summary>
        /// Returns a new descriptor instance on each call, separate from the one passed to the base
        /// constructor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] { 
				new BluetoothManagementResponseLeafAttribute_LeafFieldDescriptor()};
        }

        /// <summary>
        /// The first entry is built without a classifier value, so it covers Default. Every other
        /// entry pairs one leaf value with one subclass. Each call builds new descriptor objects.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<BluetoothManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<BluetoothManagementLeaf>[] { 
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeDefault)),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeBtOn),BluetoothManagementLeaf.BtOn),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeBtOff),BluetoothManagementLeaf.BtOff),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeSetBtAddress),BluetoothManagementLeaf.SetBtAddress),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetBtAddress),BluetoothManagementLeaf.GetBtAddress),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeSetDeviceName),BluetoothManagementLeaf.SetDeviceName),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetDeviceName),BluetoothManagementLeaf.GetDeviceName),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeSetBtMode),BluetoothManagementLeaf.SetBtMode),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetBtMode),BluetoothManagementLeaf.GetBtMode),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeBtSendData),BluetoothManagementLeaf.BtSendData),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeBtDisconnect),BluetoothManagementLeaf.BtDisconnect),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetBTConnectionStatus),BluetoothManagementLeaf.GetBTConnectionStatus),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet),BluetoothManagementLeaf.AcmTmSwitchGpioSet),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet),BluetoothManagementLeaf.AcmTmSwitchGpioGet),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeBtMasterScan),BluetoothManagementLeaf.BtMasterScan),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeBtMasterConnect),BluetoothManagementLeaf.BtMasterConnect),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeSetBtDiscoverability),BluetoothManagementLeaf.SetBtDiscoverability),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetBtDiscoverability),BluetoothManagementLeaf.GetBtDiscoverability),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeSetBtConnectability),BluetoothManagementLeaf.SetBtConnectability),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetBtConnectability),BluetoothManagementLeaf.GetBtConnectability),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeSetBtMfiEapName),BluetoothManagementLeaf.SetBtMfiEapName),
				new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementResponseLeafAttributeGetBtMfiEapName),BluetoothManagementLeaf.GetBtMfiEapName),};
        }

        /// <summary>
        /// Returns the same sequence as GetSubStructures; IEnumerable covariance lets it serve as
        /// the non-generic interface type.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return GetSubStructures();
        }       
    }
}
