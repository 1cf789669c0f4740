/*
 * Registers BluetoothManagementRequestLeafAttribute as a structure classified by its Leaf byte.
 * The Leaf field descriptor serves as both the classifier and the only common field, and
 * GetSubStructures maps each classifier value to the concrete subtype that represents it. The
 * field descriptor reads and writes Leaf through the virtual property, so a subtype's rules on
 * that property apply to metadata access as well.
 */
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// 内部类，反映BluetoothManagementRequestLeafAttribute的元数据。
    /// 注意：这个类的作用是用来在原有的BluetoothManagementRequestLeafAttribute类上挂载
    /// 元数据的信息，而不引入特别的属性语法，这是保证向下兼容的重要手段。
    /// 另外，模块可以参考这里的写法去为其它类型挂载元数据。
    /// </summary>
    internal class _BluetoothManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<BluetoothManagementRequestLeafAttribute, BluetoothManagementLeaf>, ICanGetSubStructurees
    {

        /// <summary>
        /// Hands the base a new Leaf field descriptor as the classifier; GetCommonFields creates a
        /// separate instance of the same type, so the two are different objects describing the same
        /// property.
        /// </summary>
        public _BluetoothManagementRequestLeafAttribute_Descriptor()
            : base("BluetoothManagementRequestLeafAttribute", "Bluetooth Management Request Leaf Attribute ", "", null,
            new BluetoothManagementRequestLeafAttribute_LeafFieldDescriptor())
        {
        }

        /// <summary>
        /// The Leaf byte is the only common field, which matches GetCommonByteLength counting
        /// exactly 1 byte for the common part.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] { new BluetoothManagementRequestLeafAttribute_LeafFieldDescriptor() };
        }

        /// <summary>
        /// Returns a new array on each call, holding one fallback entry plus 21 keyed entries.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<BluetoothManagementLeaf>> GetSubStructures()
        {
            // The first entry has no classifier value and names the Default subtype, the same type
            // StaticUnpack builds when no case matches. The 21 keyed pairs are the same, and in
            // the same order, as StaticUnpack's if-chain, so a subtype added to one belongs in the
            // other. Values are decimal casts of the enum bytes; for example, (byte)33 is 0x21,
            // AcmTmSwitchGpioSet. Because 33 and 34 appear before 23 and 24, this order is not
            // byte order.
            return new[]
            {
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeDefault)),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeBtOn), (BluetoothManagementLeaf)(byte)0),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeBtOff), (BluetoothManagementLeaf)(byte)1),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeSetBtAddress), (BluetoothManagementLeaf)(byte)2),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetBtAddress), (BluetoothManagementLeaf)(byte)3),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeSetDeviceName), (BluetoothManagementLeaf)(byte)8),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetDeviceName), (BluetoothManagementLeaf)(byte)9),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeSetBtMode), (BluetoothManagementLeaf)(byte)12),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetBtMode), (BluetoothManagementLeaf)(byte)13),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeBtSendData), (BluetoothManagementLeaf)(byte)20),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeBtDisconnect), (BluetoothManagementLeaf)(byte)22),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetBTConnectionStatus), (BluetoothManagementLeaf)(byte)25),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet), (BluetoothManagementLeaf)(byte)33),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioGet), (BluetoothManagementLeaf)(byte)34),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeBtMasterScan), (BluetoothManagementLeaf)(byte)23),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeBtMasterConnect), (BluetoothManagementLeaf)(byte)24),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeSetBtDiscoverability), (BluetoothManagementLeaf)(byte)26),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetBtDiscoverability), (BluetoothManagementLeaf)(byte)27),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeSetBtConnectability), (BluetoothManagementLeaf)(byte)28),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetBtConnectability), (BluetoothManagementLeaf)(byte)29),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeSetBtMfiEapName), (BluetoothManagementLeaf)(byte)30),
                new SubStructureDescriptor<BluetoothManagementLeaf>(typeof(BluetoothManagementRequestLeafAttributeGetBtMfiEapName), (BluetoothManagementLeaf)(byte)31),
            };
        }

        /// <summary>
        /// Forwards to GetSubStructures; the typed sequence converts to the non-generic interface
        /// by IEnumerable covariance.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }

    /// <summary>
    /// Accessor pair that lets the framework get and set Leaf on any
    /// BluetoothManagementRequestLeafAttribute instance, with "Leaf" as both the field name and the
    /// display name.
    /// </summary>
    internal class BluetoothManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<BluetoothManagementLeaf, BluetoothManagementRequestLeafAttribute>
    {
        public BluetoothManagementRequestLeafAttribute_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <summary>
        /// Reads through the virtual property; AcmTmSwitchGpioGet, for example, returns the value
        /// stored in the base field.
        /// </summary>
        public override BluetoothManagementLeaf GetValue(BluetoothManagementRequestLeafAttribute parent)
        {
            return parent.Leaf;
        }

        /// <summary>
        /// With the base setter, an equal value is ignored and a new one raises PropertyChanged. On
        /// a concrete subtype such as AcmTmSwitchGpioGet, any other value throws
        /// MetaStructureFrameworkOperationException, and the same value changes nothing.
        /// </summary>
        public override void SetValue(BluetoothManagementRequestLeafAttribute parent, BluetoothManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
}
