/*
 * Defines response payloads for several Bluetooth Low Energy management leaves, each carrying only
 * an ACM return code after the fields of its base leaf attribute. Every response class fixes its
 * leaf in its constructor and refuses to change it afterwards, so its leaf value and its type
 * always agree. Packing writes the base fields first and then the return code as one byte.
 * UnpackClassifiedFields reads that byte back, and GetSpecificByteLength reports that one extra
 * byte. Descriptor classes give generic code named access to the return code, and their reads and
 * writes go through the ReturnCode property so change notifications still fire.
 */
using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Response to a set-advertisement-transmit-power request, holding nothing of its own but the
    /// return code; everything else on the wire comes from the base leaf attribute.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower>, IHasByteLength
    {

        /// <summary>
        /// Backing store for ReturnCode, written directly only by the default constructor so that
        /// constructing an instance raises no change notification.
        /// </summary>
        private AcmReturnCode returnCode;

        /// <summary>
        /// Starts as a Success response, so a freshly built instance, such as the one CloneSpecific
        /// makes, has a defined code before anything is copied into it.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower()
        {
            returnCode = AcmReturnCode.Success;
            // Writes the base property directly because the overriding Leaf setter below only
            // validates and never stores, so this assignment is the only place the leaf value is
            // actually recorded.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower;
        }

        /// <summary>
        /// Chains to the default constructor first, so the leaf is fixed before the code is
        /// applied; passing Success changes nothing and raises no event.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            // Raises PropertyChanged only on a real change: setting Success on a new instance is
            // silent, while setting any other code raises exactly one "ReturnCode" notification.
            set
            {
                if (value != this.ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }

        /// <summary>
        /// Locks the classifier: reads return the value stored by the constructor, and writes act
        /// only as a check.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning the same leaf is accepted and does nothing, while any other leaf, for
                // example SetBleHandle, throws, because the leaf decides which response class a
                // payload belongs to.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleAdvertisementTxPower");
                }
            }
        }
        /// <summary>
        /// Typed equality, virtual so a further subclass can add its own fields to the comparison;
        /// a null argument is simply unequal.
        /// </summary>
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower other)
        {
            if (other == null)
                return false;
            // The base comparison runs first and non-virtually on the inherited fields, and the
            // return codes are compared only if that passes.
            return (base.Equals(other) && 
                this.ReturnCode.Equals(other.ReturnCode));
}


        /// <summary>
        /// Routes comparisons made through the base type to the typed overload, so equality still
        /// includes the return code when callers hold only a base reference.
        /// </summary>
        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // The runtime type must be this class or derived from it; an instance of another leaf
            // class, or null, is unequal without any field being compared.
            if ((other != null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower)other);
            else
                return false;
        }

        /// <summary>
        /// The field order here must match UnpackClassifiedFields and GetSpecificByteLength: base
        /// fields first, then one trailing byte.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
						// The cast keeps only the low eight bits of the enum value, so only codes
						// that fit in a byte survive a pack and unpack round trip.
						writer.Write((byte)this.ReturnCode);
        }

        /// <summary>
        /// Builds a new default instance, which already has the correct leaf, and copies only the
        /// return code, since that is the one field this class adds.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower CloneSpecific()
        {
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        /// <summary>
        /// Counts only the bytes Pack writes after base.Pack, which is the single return code byte,
        /// so it must change whenever Pack gains or loses a field.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
			byte count = 1;
			return count;
        }

        /// <summary>
        /// Explicit interface form that forwards to the inherited total length, so callers that
        /// only know IHasByteLength get the same figure.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Appends a value-only "Return Code" line after whatever the base description writes,
        /// using the same indent.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.ValueOnly);
        }

        /// <summary>
        /// Reads only the fields that follow the classifier, and collects any failure in an
        /// Unpacker instead of letting it escape.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
								// A plain enum cast does not check the byte, so a value with no
								// named AcmReturnCode member is still stored as is; going through
								// the property also raises PropertyChanged when the value differs.
								ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            {
               // Any exception from the read, for example when no byte is left, is passed to the
               // unpacker together with the field name and the underlying stream, and ReturnCode
               // keeps its previous value.
               unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }

            // The result reflects whatever HandleException recorded, so callers inspect it rather
            // than catching exceptions.
            return unpacker.Result;
        }
        
        /// <summary>
        /// Object-typed clone required by the framework, delegating to the strongly typed
        /// CloneSpecific.
        /// </summary>
        public override object Clone()

        {

            return CloneSpecific();

        }

    }


    /// <summary>
    /// Describes the transmit-power response to generic framework code, listing its single return
    /// code field.
    /// </summary>
    class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower>
    {
        /// <summary>
        /// Passes the internal type name, a spaced display name, an empty description and null to
        /// the base descriptor.
        /// </summary>
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower", "Bluetooth Low Energy Management Response Leaf Attribute Set Ble Advertisement Tx Power", "", null)
        {
        }

        /// <summary>
        /// Builds a new list on every call, so callers can change what they get back without
        /// affecting later calls.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new System.Collections.Generic.List<IFieldDescriptor>
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower_ReturnCodeFieldDescriptor(),
            };
        }
    }


    /// <summary>
    /// Generic accessor for the return code field, exposed under the name "ReturnCode" and the
    /// display name "Return Code".
    /// </summary>
    class BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        /// <summary>
        /// Reads through the public property rather than the field.
        /// </summary>
        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower parent)
        {
            return parent.ReturnCode;
        }

        /// <summary>
        /// Writes through the property, so a changed value raises PropertyChanged just as a direct
        /// assignment would.
        /// </summary>
        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleAdvertisementTxPower parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Response to a broadcast-name-search request, laid out the same way: base leaf fields
    /// followed by a single return code byte.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch>, IHasByteLength
    {

        /// <summary>
        /// Backing store for ReturnCode; only the default constructor writes it without going
        /// through the notifying setter.
        /// </summary>
        private AcmReturnCode returnCode;

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch()
        {
            returnCode = AcmReturnCode.Success;
            // The leaf must be set on the base property, because the override below rejects other
            // values but never stores one.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch;
        }

        /// <summary>
        /// Runs the default constructor first, so the leaf is in place before the supplied code is
        /// set through the property.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // Compares against the current value so that repeated assignments of the same code
                // stay silent.
                if (value != this.ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any leaf other than SetBleBroadcastNameSearch throws, and assigning that leaf
                // again is a no-op.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleBroadcastNameSearch");
                }
            }
        }
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch other)
        {
            if (other == null)
                return false;
            // Both the inherited fields and the return code must match; an equal return code alone
            // is not enough.
            return (base.Equals(other) && 
                this.ReturnCode.Equals(other.ReturnCode));
}


        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Instances of sibling leaf classes fail this type test and compare unequal even when
            // their return codes match.
            if ((other != null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // Base fields go out before the return code byte, which is the order
            // UnpackClassifiedFields expects after the classifier.
            base.Pack(writer);
						writer.Write((byte)this.ReturnCode);
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch CloneSpecific()
        {
            // The default constructor supplies the leaf, so the copy only needs the return code.
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
			// One byte, matching the single Write in Pack.
			byte count = 1;
			return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            // Forwards to the inherited total, which is expected to include this one-byte specific
            // part.
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            // Printed after the base fields, mirroring their order on the wire.
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.ValueOnly);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
								// An out-of-range byte is cast without a check and kept as an
								// unnamed enum value.
								ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            {
               // Failures are recorded against the "ReturnCode" field name, which points a reader
               // of the result at the byte that could not be read.
               unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }

            return unpacker.Result;
        }
        
        public override object Clone()

        {

            // Returns a new instance that shares no state with this one.
            return CloneSpecific();

        }

    }


    /// <summary>
    /// Descriptor exposing the broadcast-name-search response and its one field to generic
    /// framework code.
    /// </summary>
    class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch", "Bluetooth Low Energy Management Response Leaf Attribute Set BLE Broadcast Name Search", "", null)
        {
        }

        /// <summary>
        /// Returns a fresh single-entry list on each call.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new System.Collections.Generic.List<IFieldDescriptor>
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch_ReturnCodeFieldDescriptor(),
            };
        }
    }


    class BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch parent)
        {
            // Gets the value through the property, the same path ordinary callers use.
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleBroadcastNameSearch parent, AcmReturnCode value)
        {
            // Sets the value through the property, which raises a notification only if the code
            // actually changes.
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Response to a set-connection-parameter request; its own content is the return code byte that
    /// follows the base fields.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter>, IHasByteLength
    {

        private AcmReturnCode returnCode;

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter()
        {
            returnCode = AcmReturnCode.Success;
            // Recorded on the base property, because writes through the overriding setter are
            // checks only.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter;
        }

        /// <summary>
        /// Leaf first, then the code, so the instance is fully classified before any change
        /// notification can fire.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // For example, changing Success to any other code raises one "ReturnCode"
                // notification, and assigning that same code again raises none.
                if (value != this.ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Rejects any attempt to reclassify this payload as another leaf.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleConnectionParameter");
                }
            }
        }
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter other)
        {
            if (other == null)
                return false;
            // A null argument is handled by the caller above, so this line only ever sees a real
            // instance.
            return (base.Equals(other) && 
                this.ReturnCode.Equals(other.ReturnCode));
}


        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Accepts this exact type or a subclass; everything else, null included, returns
            // false.
            if ((other != null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
						// Written as one byte after the base fields, giving a specific length of
						// one.
						writer.Write((byte)this.ReturnCode);
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter CloneSpecific()
        {
            // A new default instance already reports SetBleConnectionParameter, so only the return
            // code is copied.
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
			// Must stay in step with Pack and UnpackClassifiedFields, since all three describe the
			// same one-byte tail.
			byte count = 1;
			return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            // Value-only display prints the code without extra decoration, after the base
            // description.
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.ValueOnly);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
								// Reads exactly one byte, the same width Pack writes.
								ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            {
               // Any exception is recorded in the unpacker and not rethrown, so unpacking returns
               // a result instead of failing outright.
               unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }

            return unpacker.Result;
        }
        
        public override object Clone()

        {

            // Typed clone returned as object for framework callers.
            return CloneSpecific();

        }

    }


    /// <summary>
    /// Descriptor for the connection-parameter response with a single field entry.
    /// </summary>
    class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter", "Bluetooth Low Energy Management Response Leaf Attribute Set BLE Connection Parameter", "", null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // A fresh list per call, holding one return code field descriptor.
            return new System.Collections.Generic.List<IFieldDescriptor>
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter_ReturnCodeFieldDescriptor(),
            };
        }
    }


    class BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionParameter parent, AcmReturnCode value)
        {
            // Sets the code through the property, so the same change check and notification apply.
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Response to a set-connection-transmit-power request, with the same one-byte return code tail
    /// as the other responses here.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower>, IHasByteLength
    {

        private AcmReturnCode returnCode;

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower()
        {
            returnCode = AcmReturnCode.Success;
            // Stored on the base property directly, since the overriding setter never writes a
            // value.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower;
        }

        /// <summary>
        /// The supplied code is applied after the default constructor has fixed the leaf.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // Notification is skipped when the new code equals the current one.
                if (value != this.ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only SetBleConnectionTxPower is accepted; any other value throws the framework's
                // operation exception.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleConnectionTxPower");
                }
            }
        }
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower other)
        {
            if (other == null)
                return false;
            // Inherited fields are compared first and return codes second; both must be equal.
            return (base.Equals(other) && 
                this.ReturnCode.Equals(other.ReturnCode));
}


        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Type test before the cast, so a sibling response never reaches the typed comparison.
            if ((other != null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
						// One byte after the base fields; a code whose value does not fit in a
						// byte loses its high bits here.
						writer.Write((byte)this.ReturnCode);
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower CloneSpecific()
        {
            // The copy starts as a Success response with the correct leaf, then takes this
            // instance's code.
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
			// A length of one, matching the single byte written in Pack.
			byte count = 1;
			return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.ValueOnly);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
								// Enum casts accept any byte, so unknown codes survive unpacking
								// unchanged.
								ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            {
               // The field name and the stream are passed along so the unpacker can record where
               // reading failed.
               unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }

            return unpacker.Result;
        }
        
        public override object Clone()

        {

            return CloneSpecific();

        }

    }


    /// <summary>
    /// Descriptor for the connection-transmit-power response, listing only its return code.
    /// </summary>
    class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower", "Bluetooth Low Energy Management Response Leaf Attribute Set Ble Connection Tx Power", "", null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call allocates a new list holding one field descriptor.
            return new System.Collections.Generic.List<IFieldDescriptor>
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower_ReturnCodeFieldDescriptor(),
            };
        }
    }


    class BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleConnectionTxPower parent, AcmReturnCode value)
        {
            // Writes go through the property, so listeners see the change.
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Response to a set-handle request, carrying only the return code after the base leaf fields.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle>, IHasByteLength
    {

        private AcmReturnCode returnCode;

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle()
        {
            returnCode = AcmReturnCode.Success;
            // The constructor is the only place the leaf is stored, because the override below
            // accepts the same value without saving it.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleHandle;
        }

        /// <summary>
        /// Chains to the default constructor so the leaf is set before the supplied code.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // Only a different code is stored and announced.
                if (value != this.ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any attempt to switch the leaf away from SetBleHandle throws.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleHandle)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleHandle");
                }
            }
        }
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle other)
        {
            if (other == null)
                return false;
            // Equal only if the base fields and the return code both match.
            return (base.Equals(other) && 
                this.ReturnCode.Equals(other.ReturnCode));
}


        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // Objects of other leaf types are never equal to this one, whatever their field
            // values.
            if ((other != null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
						// Base fields come first, then the return code byte.
						writer.Write((byte)this.ReturnCode);
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle CloneSpecific()
        {
            // Copying the return code is enough, because the constructor already supplies the
            // leaf.
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
			// The single byte written after the base fields in Pack.
			byte count = 1;
			return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            // Appended after the base description with the caller's indent.
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.ValueOnly);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
								// The byte is stored without a range check and goes through the
								// notifying setter.
								ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            {
               // A failed read leaves the previous code in place and records the error in the
               // unpacker.
               unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }

            return unpacker.Result;
        }
        
        public override object Clone()

        {

            return CloneSpecific();

        }

    }


    /// <summary>
    /// Descriptor for the set-handle response with its one return code field.
    /// </summary>
    class _BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle>
    {
        public _BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle_Descriptor()
            : base("BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle", "Bluetooth Low Energy Management Response Leaf Attribute Set BLE Handle", "", null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new one-element list is built on each call.
            return new System.Collections.Generic.List<IFieldDescriptor>
            {
                new BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle_ReturnCodeFieldDescriptor(),
            };
        }
    }


    class BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle>
    {
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeSetBleHandle parent, AcmReturnCode value)
        {
            // Sets the code through the property, so the same change check applies.
            parent.ReturnCode = value;
        }
    }

    /// <summary>
    /// Response to a bind-and-unbind request, with the same one-byte return code layout as the
    /// other responses here.
    /// </summary>
    public class BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind>, IHasByteLength
    {

        private AcmReturnCode returnCode;

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind()
        {
            returnCode = AcmReturnCode.Success;
            // Written to the base property, because the override only checks values and never
            // stores them.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind;
        }

        /// <summary>
        /// The leaf is fixed first, then the supplied code is applied through the property.
        /// </summary>
        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // Unchanged values raise no notification.
                if (value != this.ReturnCode)
                {
                    returnCode = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
                }
            }
        }

        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only SetBleIDBindAndUnBind may be assigned; any other leaf throws.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleIDBindAndUnBind");
                }
            }
        }
        public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind other)
        {
            if (other == null)
                return false;
            // Base fields and return code must both match.
            return (base.Equals(other) && 
                this.ReturnCode.Equals(other.ReturnCode));
}


        public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
        {
            // The runtime type must match before the typed comparison is reached.
            if ((other != null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind)other);
            else
                return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
						// One return code byte follows the base fields.
						writer.Write((byte)this.ReturnCode);
        }

        public BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind CloneSpecific()
        {
            // A default instance supplies the leaf, and only the code is copied into it.
            var result = new BluetoothLowEnergyManagementResponseLeafAttributeSetBleIDBindAndUnBind();
            result.ReturnCode = this.ReturnCode;
            return result;
        }

        protected override int GetSpecificByteLength()
        {
			// One byte, the same count Pack writes and UnpackClassifiedFields reads.
			byte count = 1;
			return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

            // The return code line is added after the base output.
            PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.ValueOnly);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
								// An undefined byte is kept as an unnamed enum value.
								ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception e)
            {
               // Errors are recorded under "ReturnCode" and not rethrown.
               unpacker.HandleException(e, "ReturnCode", reader.BaseStream);
            }

            return unpacker.Result;
        }
        
        public override object Clone()

        {

            // Returns an independent copy through the typed clone.
            return CloneSpecific();

        }

    }
}
