/*
 * Holds one received-data indication as a structured leaf attribute: a remote MAC address followed
 * by a byte payload whose length is always derived from the payload itself. Pack writes the base
 * portion, then the address, a ushort count and the raw bytes, and UnpackClassifiedFields reads
 * the same fields back in that order. GetSpecificByteLength reports the size of this leaf's own
 * fields. Clone, equality and WriteDescription all work from the same two stored values. The
 * descriptor classes at the end expose the three fields, in wire order, to the metadata framework,
 * with the length field read-only.
 */
using System.Collections.Generic;
using System.Linq;
using Selvorio.MetaStructure.Framework;
using System.ComponentModel;
using System.Text;
using Utilities;
namespace Selvorio.Host.Messages.ACM
{    /// <summary>
    /// An implementation of BluetoothManagementIndicationLeafAttribute for BtReceiveIndicate.
    /// </summary>
    public class BluetoothManagementIndicationLeafAttributeBtReceiveIndicate : BluetoothManagementIndicationLeafAttribute, System.IEquatable<BluetoothManagementIndicationLeafAttributeBtReceiveIndicate>, IHasByteLength
    {
        /// <summary>
        /// Starts as a new MacAddress, and the RemoteAddress setter rejects null, so Pack, Clone
        /// and Equals can dereference it without checking.
        /// </summary>
        private MacAddress remoteAddress;
        /// <summary>
        /// Payload bytes; the count of this list is the value written as DataLength, so there is no
        /// separate length field to keep in step.
        /// </summary>
        private IList<byte> dataValue;

        /// <summary>
        /// Create a new default instance of the BluetoothManagementIndicationLeafAttributeBtReceiveIndicate class.
        /// </summary>
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate()
        {
            remoteAddress = new MacAddress();
            dataValue = new BoundedList<byte>();
            // The leaf classifier is written through base.Leaf here because this class's own Leaf
            // setter only checks the value and never stores it.
            base.Leaf = BluetoothManagementLeaf.BtReceiveIndicate;
        }

        ///<summary>
        ///Create a new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate instance based on the specified values. 
        /// </summary> 
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate(MacAddress remoteAddress, IEnumerable<byte> dataValue) :
            this()
        {
            // Goes through the property so that a null address throws ArgumentNullException
            // instead of replacing the default address.
            RemoteAddress = remoteAddress;
            // Appends to the empty list created by this(), so the caller's sequence is copied
            // rather than kept as the backing list.
            this.DataValue.AddRange(dataValue);
        }

        ///<summary>
        ///Create a new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate instance based on the specified values. 
        /// </summary> 
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate(MacAddress remoteAddress, params byte[] dataValue) :
            this()
        {
            // The params overload lets callers list payload bytes inline, or pass none and get an
            // empty payload.
            RemoteAddress = remoteAddress;
            this.DataValue.AddRange(dataValue);
        }

        public MacAddress RemoteAddress
        {
            get
            {
                return remoteAddress;
            }

            // Assigning the current address returns early without raising PropertyChanged; only a
            // real change notifies listeners.
            set
            {
                if (value == RemoteAddress)
                    return;
                else if (value == null)
                    throw new System.ArgumentNullException();

                remoteAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RemoteAddress"));
            }
        }

        /// <summary>
        /// Derived on every read and has no setter; adding to or removing from DataValue is the
        /// only way to change it. For example, three payload bytes give 3.
        /// </summary>
        public ushort DataLength
        {
            get
            {
                return (ushort)DataValue.Count;    // Cast value to expected type to resolve ambiguity
            }
        }

        /// <summary>
        /// The getter returns the live list, so callers can edit it in place without raising
        /// PropertyChanged; only replacing the whole list raises the event.
        /// </summary>
        public IList<byte> DataValue
        {
            get
            {
                return dataValue;
            }

            // Replacing the list with the same instance does nothing, and null throws, so the
            // field is never null.
            set
            {
                if (value == DataValue) return;

                if (value == null)
                    throw new System.ArgumentNullException();

                dataValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataValue"));
            }
        }

        /// <summary>
        /// The classifier is fixed for this type: assigning BtReceiveIndicate is accepted and
        /// changes nothing, and any other value throws MetaStructureFrameworkOperationException.
        /// </summary>
        public override Messages.ACM.BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }

            set
            {
                if (value != BluetoothManagementLeaf.BtReceiveIndicate)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtReceiveIndicate");
                }
            }
        }

        /// <summary>
        /// Check for equality with other BluetoothManagementIndicationLeafAttributeBtReceiveIndicate instance.
        /// </summary>
        /// <param name="other">Instance to compare this to.</param>
        /// <returns>True if this is equal to other, false otherwise.</returns>
        public virtual bool Equals(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate other)
        {
            // A null argument is never equal; the remaining checks can then read other's fields
            // directly.
            if (other == null) return false;

            // Base equality is combined with the two fields. The payloads are compared element by
            // element, so two separate lists holding the same bytes count as equal.
            bool result = true
                && base.Equals(other)
                && RemoteAddress.Equals(other.RemoteAddress)
                && DataValue.SequenceEqual(other.DataValue)
            ;

            return result;
        }

        /// <summary>
        /// Check for equality with some other object value.
        /// </summary>
        /// <param name="other">BluetoothManagementIndicationLeafAttribute - null values are never equal.</param>
        /// <returns>True if this is equal to other.</returns>
        public override bool Equals(BluetoothManagementIndicationLeafAttribute other)
        {
            // IsAssignableFrom lets instances of this type and any subclass reach the typed
            // comparison; any other leaf attribute type compares unequal.
            if (other != null && typeof(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((BluetoothManagementIndicationLeafAttributeBtReceiveIndicate)other);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Wire order after the base data is: address, then a two-byte count, then the payload
        /// bytes. UnpackClassifiedFields must read these fields in exactly the same order.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            RemoteAddress.Pack(writer);
            // The count is written before the bytes so the reader knows how many payload bytes
            // follow.
            writer.Write(DataLength);
            // Bytes are written one at a time, in list order.
            for (int i = 0; i < DataValue.Count; i++)
            {
                writer.Write(DataValue[i]);
            }
        }

        /// <summary>
        /// Create a new instance that is a copy of this one (including any nested values).
        /// </summary>
        /// <returns>A copy of this BluetoothManagementIndicationLeafAttributeBtReceiveIndicate (no shared references).</returns>
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate CloneSpecific()
        {
            // The parameterless constructor sets the classifier, so only the two data fields need
            // copying.
            BluetoothManagementIndicationLeafAttributeBtReceiveIndicate clone = new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate();
            clone.RemoteAddress = RemoteAddress.Clone();
            // The clone receives a list from Clone() in place of this instance's list, so editing
            // the clone's payload does not touch the original list object.
            clone.DataValue = DataValue.Clone();

            return clone;
        }

        /// <summary>
        /// Size of this leaf's own fields, excluding the base portion. For example, a 4-byte
        /// payload gives 6 + 2 + 4 = 12.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            // The address is counted as a fixed six bytes.
            byteCount += 6;          // RemoteAddress
            byteCount += sizeof(ushort);           // DataLength
            // One byte per payload element, which matches Pack writing each element as a single
            // byte.
            byteCount += DataValue.Count;          // DataValue
            return byteCount;
        }

        /// <summary>
        /// The explicit interface method forwards to GetByteLength, so callers holding
        /// IHasByteLength get the same total as callers using the class directly.
        /// </summary>
        int IHasByteLength.IGetByteLength() { return GetByteLength(); }

        /// <summary>
        /// The fields are printed after the base description, in the same order as the wire layout;
        /// Data Length is shown even though it is derived.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Remote Address", RemoteAddress, builder, indent);
            PrintField("Data Length", DataLength, builder, indent);
            PrintField("Data Value", DataValue, builder, indent);
        }

        /// <summary>
        /// Each field is read inside its own try block. A failure is handed to the unpacker with
        /// the field name and stream, and reading goes on with the next field; the collected result
        /// is returned at the end.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

            // The address is unpacked into the existing instance rather than being replaced, so no
            // PropertyChanged event is raised for it.
            try { RemoteAddress.Unpack(reader); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "RemoteAddress", reader.BaseStream);
            }

            // If reading the count fails, it stays 0 and the payload loop reads nothing.
            ushort dataLength = 0;
            try { dataLength = reader.ReadUInt16(); }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "DataLength", reader.BaseStream);
            }

            try
            {
                // Clear first, so bytes from an earlier unpack or from the constructor are not
                // kept. For example, with dataLength 3 the loop reads exactly three bytes.
                DataValue.Clear();
                // Looping on the list's own Count ties the number of bytes read to the count just
                // read; a short stream throws inside the loop and is reported as a DataValue
                // failure.
                while (DataValue.Count < dataLength)
                {
                    byte dataValueInst = reader.ReadByte();
                    DataValue.Add(dataValueInst);
                }
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "DataValue", reader.BaseStream);
            }

            // The result reflects whatever the unpacker recorded for the failed fields; the object
            // may then hold partially read values.
            return unpacker.Result;
        }

        /// <summary>
        /// Create a new instance that is a copy of this one (including any nested values).
        /// </summary>
        /// <returns>A copy of this BluetoothManagementIndicationLeafAttributeBtReceiveIndicate (no shared references).</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers this type with the metadata framework under its type name and a spaced display
    /// name.
    /// </summary>
    internal class _BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_Descriptor : StructureDescriptor<BluetoothManagementIndicationLeafAttributeBtReceiveIndicate>
    {
        public _BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_Descriptor()
            : base("BluetoothManagementIndicationLeafAttributeBtReceiveIndicate", "Bluetooth Management Indication Leaf Attribute Bt Receive Indicate", "", null)
        { }

        /// <summary>
        /// The fields are listed in the same order Pack writes them.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
			new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_RemoteAddressFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataLengthFieldDescriptor(),
			new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataValueFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Gives the framework get and set access to the address; setting goes through the property, so
    /// null is rejected and only a change raises PropertyChanged.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_RemoteAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothManagementIndicationLeafAttributeBtReceiveIndicate>
    {
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_RemoteAddressFieldDescriptor()
            : base("RemoteAddress", "Remote Address", "")
        {
        }

        public override MacAddress GetValue(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate parent)
        {
            return parent.RemoteAddress;
        }

        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate parent, MacAddress value)
        {
            parent.RemoteAddress = value;
        }
    }


    /// <summary>
    /// Exposes the derived payload count to the framework.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataLengthFieldDescriptor : FieldDescriptor<ushort, BluetoothManagementIndicationLeafAttributeBtReceiveIndicate>
    {
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataLengthFieldDescriptor()
            : base("DataLength", "Data Length", "")
        {
        }

        /// <summary>
        /// Reports the field as not settable, because the class has no setter and the value follows
        /// the payload size.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override ushort GetValue(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate parent)
        {
            return parent.DataLength;
        }
    }


    /// <summary>
    /// Gives the framework access to the payload list.
    /// </summary>
    internal class BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothManagementIndicationLeafAttributeBtReceiveIndicate>
    {
        public BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataValueFieldDescriptor()
            : base("DataValue", "Data Value", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // The list info is built with the DataLength descriptor, pairing this list with the
            // field whose value is its count.
            return new ListFieldInfo<byte>(null, null, new BluetoothManagementIndicationLeafAttributeBtReceiveIndicate_DataLengthFieldDescriptor());
        }

        public override IList<byte> GetValue(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate parent)
        {
            return parent.DataValue;
        }

        /// <summary>
        /// Setting replaces the whole list through the property, so null throws and the same
        /// instance is a no-op.
        /// </summary>
        public override void SetValue(BluetoothManagementIndicationLeafAttributeBtReceiveIndicate parent, IList<byte> value)
        {
            parent.DataValue = value;
        }
    }

}
