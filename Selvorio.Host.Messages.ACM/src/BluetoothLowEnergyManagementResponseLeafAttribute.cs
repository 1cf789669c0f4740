/*
 * Reads and writes the one-byte tag that says which Bluetooth Low Energy management operation a
 * response belongs to, and picks the concrete response type from that tag. StaticUnpack reads the
 * tag byte and creates the matching subclass, or a default subclass for any value not listed. It
 * stores the tag in that object and lets the subclass read the bytes that follow, raising any
 * collected read errors once the whole object is built. An existing instance goes through
 * ValidatedUnpack instead, which reads the tag and then the subclass fields and returns the
 * combined result. The byte length is one tag byte plus whatever the subclass reports, and the two
 * descriptor classes expose the Leaf field and the same tag-to-type map for code that works from
 * metadata.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;

using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Abstract base for every response leaf type; subclasses supply their own fields through
    /// UnpackClassifiedFields, GetSpecificByteLength and Clone, while this class owns the leading
    /// Leaf byte.
    /// </summary>
    public abstract class BluetoothLowEnergyManagementResponseLeafAttribute : PackableNotifyBase, Utilities.IHasByteLength,
        IEquatable<BluetoothLowEnergyManagementResponseLeafAttribute>
    {

		/// <summary>
		/// Backing store for Leaf; the constructor sets it to BleOn, so a new object carries that
		/// tag until something assigns another.
		/// </summary>
		private BluetoothLowEnergyManagementLeaf leaf;
        /// <summary>
        /// Subclass hook that reads only the bytes after the tag, so it must run after the tag byte
        /// has been consumed; ValidatedUnpack and StaticUnpack both call it in that order.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
        public abstract object Clone();

        public BluetoothLowEnergyManagementResponseLeafAttribute()
        {
			// BleOn is also the value StaticUnpack falls back to when the tag byte cannot be read.
			leaf = BluetoothLowEnergyManagementLeaf.BleOn;
        }

        #region Fields
        
        /// <summary>
        /// The tag that selects the subclass; it is virtual, so a subclass can change how it is
        /// stored or reported.
        /// </summary>
        public virtual BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return this.leaf; }
            set
            {
                // Assigning the value already held returns early, so no PropertyChanged event is
                // raised for a no-op write, including the writes made during unpacking.
                if (value == this.Leaf)
                {
                    return;
                }
                this.leaf = value ;
                // The event is raised only after the field is stored, so a handler that reads Leaf
                // sees the new value.
                this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
		
        #endregion

        /// <summary>
        /// For the single Leaf byte handled in this class, byte order makes no difference.
        /// </summary>
        protected override Endianness GetEndianness()
        {
            return Endianness.Big;
        }

        /// <summary>
        /// The base comparison looks only at the tag, so two objects with equal Leaf values are
        /// equal here unless a subclass overrides this to compare its own fields as well.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
			return this.Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Writes the tag as one byte, matching the 1 that GetCommonByteLength counts for it.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
			writer.Write((byte)this.Leaf);
        }

        /// <summary>
        /// Instance path for unpacking: the tag is read first and the subclass fields after it, and
        /// both results are merged into one. This method does not call ThrowExceptionIfError
        /// itself, so the caller decides what to do with recorded errors.
        /// </summary>
        public override ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
        {
            ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
            result.Append(this.UnpackClassifiedFields(reader));
            return result;
        }

        /// <summary>
        /// Reads the tag from the stream. A failure such as reaching the end of the stream is
        /// caught and recorded against the field name "Leaf" instead of being thrown, and Leaf
        /// keeps its previous value.
        /// </summary>
        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();

            try
            {
                // Goes through the property setter, so a changed value raises PropertyChanged.
                this.Leaf = (BluetoothLowEnergyManagementLeaf)reader.ReadByte();
            }
            catch (Exception exp)
            {
                unpacker.HandleException(exp, "Leaf", reader.BaseStream);
            }

            return unpacker.Result;
        }

		/// <summary>
		/// Factory path for unpacking. It reads the tag, builds the matching subclass and lets that
		/// subclass read the rest. For example, a tag byte equal to BleOff produces a
		/// BluetoothLowEnergyManagementResponseLeafAttributeBleOff whose Leaf is BleOff, and the
		/// next bytes are read by that object's UnpackClassifiedFields.
		/// </summary>
		public static BluetoothLowEnergyManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            
            // Fallback used only when ReadByte fails. In that case the error is already recorded,
            // so the finally block throws even though the BleOn branch still runs.
            var classField = BluetoothLowEnergyManagementLeaf.BleOn;
			
            try
            {
                classField = (BluetoothLowEnergyManagementLeaf)reader.ReadByte();
            }
            catch (Exception exp)
            {
                unpacker.HandleException(exp, "Leaf", reader.BaseStream);
            }
            // The finally block runs after the chosen case has built its return value. Any error
            // recorded from the tag read or from the child's fields therefore turns into an
            // exception in place of the returned object.
            try
            {
            // action on match
            switch(classField)
            {
                // Every case follows the same steps and differs only in the subclass it creates. A
                // new tag value needs a case here and a matching entry in GetSubStructures below,
                // or it falls through to the default type.
                case BluetoothLowEnergyManagementLeaf.BleOn:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleOn();
					// The tag is copied into the child before its fields are read, because the
					// child's own reader starts after the tag and never sees that byte.
					child.Leaf = classField;
                    // The child's unpack result is merged into this method's unpacker, so the
                    // finally check also covers errors in the child's fields.
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleOff:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleOff();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleAddress:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleAddress:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleConnectionTxPower:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetAdvertisementName:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetAdvertisementName:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.EnableAdvertise:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.DisableAdvertise:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleSendData:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleSendData();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleConnect:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleConnect();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleDisconnect:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleMasterScan:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleRoleSet:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleRoleGet:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleDefaultSetting:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleGetSlaveDeviceName:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleSetDataByHandle:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleDiscover:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleHandle:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleHandle:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleIDScan:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                case BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
                // Any value without a case here, including a byte with no named enum member,
                // produces the default subclass. Leaf keeps the raw value, so Pack writes the same
                // byte back.
                default:
				{
					var child = new BluetoothLowEnergyManagementResponseLeafAttributeDefault();
					child.Leaf = classField;
                    unpacker.Result.Append(child.UnpackClassifiedFields(reader)); return child;
				}
            }
            }
            finally
            {
                // Raises the accumulated errors, if there are any, for the tag read and the
                // child's fields together.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        /// <summary>
        /// Only the tag is printed at this level, inline; subclasses can add their own fields by
        /// overriding this method.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
			PrintField("Leaf", this.Leaf, builder, indent, FieldDisplayMode.Inline);
        }

        /// <summary>
        /// The common part is just the one tag byte written by Pack and read by UnpackCommonFields.
        /// </summary>
        protected int GetCommonByteLength()
        {
            var byteLength = 0;
			byteLength += 1;
            return byteLength;
        }
        /// <summary>
        /// Size of the subclass fields that follow the tag, in bytes.
        /// </summary>
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Total size is the tag byte plus the subclass part; for example, a subclass that reports
        /// 2 bytes gives 1 + 2 = 3.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        /// <summary>
        /// Explicit implementation of the utility interface; it forwards to GetByteLength so both
        /// routes give the same number.
        /// </summary>
        int Utilities.IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
    }

    #region Structures Descriptors
    /// <summary>
    /// Metadata for the classified structure: it names Leaf as the field that selects the subtype
    /// and lists which concrete type goes with each tag value.
    /// </summary>
    class _BluetoothLowEnergyManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttribute, BluetoothLowEnergyManagementLeaf>, ICanGetSubStructurees
    {
        /// <summary>
        /// A new Leaf field descriptor array is built on each call, and Leaf is the only common
        /// field listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[] { new BluetoothLowEnergyManagementResponseLeafAttribute_LeafFieldDescriptor() };
        }

        /// <summary>
        /// Passes the structure's name, a readable title, an empty string, null and a Leaf field
        /// descriptor to the base constructor.
        /// </summary>
        public _BluetoothLowEnergyManagementResponseLeafAttribute_Descriptor() : base(
            "BluetoothLowEnergyManagementResponseLeafAttribute", "Bluetooth Low Energy Management Response Leaf Attribute", "",
            null
            , new BluetoothLowEnergyManagementResponseLeafAttribute_LeafFieldDescriptor())
        { }

        /// <summary>
        /// The pairs listed here match the switch in StaticUnpack, one concrete type per enum
        /// value. The default type is registered without a tag value, just as the switch uses it
        /// for every value it does not list, so the two places must be kept in step.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>> GetSubStructures()
        {
            return new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>[]
            {
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeDefault) ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleOn), BluetoothLowEnergyManagementLeaf.BleOn ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleOff), BluetoothLowEnergyManagementLeaf.BleOff ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAddress), BluetoothLowEnergyManagementLeaf.SetBleAddress ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAddress), BluetoothLowEnergyManagementLeaf.GetBleAddress ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower), BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleAdvertisementTxPower), BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower), BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionTxPower), BluetoothLowEnergyManagementLeaf.GetBleConnectionTxPower ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetAdvertisementName), BluetoothLowEnergyManagementLeaf.SetAdvertisementName ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetAdvertisementName), BluetoothLowEnergyManagementLeaf.GetAdvertisementName ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeEnableAdvertise), BluetoothLowEnergyManagementLeaf.EnableAdvertise ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeDisableAdvertise), BluetoothLowEnergyManagementLeaf.DisableAdvertise ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleSendData), BluetoothLowEnergyManagementLeaf.BleSendData ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleConnect), BluetoothLowEnergyManagementLeaf.BleConnect ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleDisconnect), BluetoothLowEnergyManagementLeaf.BleDisconnect ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan), BluetoothLowEnergyManagementLeaf.BleMasterScan ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionStatus), BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleSet), BluetoothLowEnergyManagementLeaf.BleRoleSet ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet), BluetoothLowEnergyManagementLeaf.BleRoleGet ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleDefaultSetting), BluetoothLowEnergyManagementLeaf.BleDefaultSetting ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleGetSlaveDeviceName), BluetoothLowEnergyManagementLeaf.BleGetSlaveDeviceName ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleSetDataByHandle), BluetoothLowEnergyManagementLeaf.BleSetDataByHandle ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleDiscover), BluetoothLowEnergyManagementLeaf.BleDiscover ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle), BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter), BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleConnectionParameter), BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle), BluetoothLowEnergyManagementLeaf.SetBleHandle ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch), BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle), BluetoothLowEnergyManagementLeaf.GetBleHandle ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBroadcastNameSearch), BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleTeminalParameter), BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleTeminalParameter), BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDScan), BluetoothLowEnergyManagementLeaf.SetBleIDScan ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind), BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind ),
                new SubStructureDescriptor<BluetoothLowEnergyManagementLeaf>(typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleBindConnectDeviceInfo), BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo )
			};
        }

        /// <summary>
        /// Non-generic interface access to the same list, forwarding to the typed GetSubStructures.
        /// </summary>
        IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
        {
            return this.GetSubStructures();
        }
    }
    #endregion
    #region Fields Descriptors
    /// <summary>
    /// Gives metadata-driven code get and set access to Leaf on any response leaf object.
    /// </summary>
    class BluetoothLowEnergyManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<BluetoothLowEnergyManagementLeaf, BluetoothLowEnergyManagementResponseLeafAttribute>
    { 
        public BluetoothLowEnergyManagementResponseLeafAttribute_LeafFieldDescriptor() 
			: base("Leaf", "Leaf", "")
        { }

        public override BluetoothLowEnergyManagementLeaf GetValue(BluetoothLowEnergyManagementResponseLeafAttribute parent)
        {
            // Reads through the property, so any subclass override of Leaf is honored.
            return parent.Leaf;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttribute parent, BluetoothLowEnergyManagementLeaf value)
        {
            // Writes through the property setter, so a changed value raises PropertyChanged and an
            // unchanged one is ignored.
            parent.Leaf = value;
        }
    }


    #endregion
}
