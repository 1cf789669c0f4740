/*
 * Represents one request leaf attribute whose body is a one-byte count followed by that many
 * payload bytes, permanently tied to the EapModAndExpCalculateResult leaf value. Pack writes the
 * base fields, then the count, then the bytes. UnpackClassifiedFields reads them back in the same
 * order, and GetSpecificByteLength reports the same size. ResultLength is not stored; it is
 * computed from Payload, so the count written out matches the list at that moment. The descriptor
 * classes expose ResultLength as read-only and Payload as a settable list whose length field is
 * ResultLength.
 */
#region AUTO GENERATED SOURCE CODE
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementRequestLeafAttributeEapModAndExpCalculateResult : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeEapModAndExpCalculateResult>, IHasByteLength
    {
        /// <summary>
        /// Backing list for Payload; after construction only the Payload setter replaces it, and
        /// that setter rejects null.
        /// </summary>
        private IList<byte> payload;

        public WifiManagementRequestLeafAttributeEapModAndExpCalculateResult()
        {
            payload = new BoundedList<byte>();
            // Writes through base.Leaf because the overriding setter below never stores a value;
            // it only checks one.
            base.Leaf = WifiManagementLeaf.EapModAndExpCalculateResult;
        }

        public WifiManagementRequestLeafAttributeEapModAndExpCalculateResult(IEnumerable<byte> payload)
            : this()
        {
            // Appends into the empty list that this() just created, so the count equals the number
            // of bytes passed in.
            ListOps.AddRange(Payload, payload);
        }

        public WifiManagementRequestLeafAttributeEapModAndExpCalculateResult(params byte[] payload)
            : this()
        {
            ListOps.AddRange(Payload, payload);
        }

        public Byte ResultLength
        {
            get
            {
                // Computed on every read from the current list, narrowed to the single byte that
                // Pack writes.
                return (Byte)Payload.Count;
            }
        }

        public IList<byte> Payload
        {
            get { return payload; }
            set
            {
                // Reassigning the same list reference returns early, so no PropertyChanged is
                // raised; a null value throws before anything changes.
                if (value == Payload) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                payload = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Payload"));
            }
        }

        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Setting the same leaf is a silent no-op and any other value throws, so Leaf
                // stays fixed for this type.
                if (value != WifiManagementLeaf.EapModAndExpCalculateResult)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EapModAndExpCalculateResult");
                }
            }
        }

        /// <summary>
        /// Returns a boolean indicating whether all properties are equal.
        /// </summary>
        /// <param name="other">
        /// The object to compare with
        /// </param>
        /// <returns>
        /// Boolean indicating whether all properties are equal
        /// </returns>
        public virtual bool Equals(WifiManagementRequestLeafAttributeEapModAndExpCalculateResult other)
        {
            if(other == null) { return false; }
            // Base fields are compared first, then Payload element by element, so lists of
            // different concrete types with equal bytes compare equal.
            return
                base.Equals(other) &&
                Payload.SequenceEqual(other.Payload);
        }

        /// <summary>
        /// Returns a boolean indicating whether all properties are equal.
        /// </summary>
        /// <param name="other">
        /// The object to compare with
        /// </param>
        /// <returns>
        /// Boolean indicating whether all properties are equal
        /// </returns>
        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom also admits subclasses of this type, which are then compared
            // through the typed overload.
            if ((other != null) && typeof(WifiManagementRequestLeafAttributeEapModAndExpCalculateResult).IsAssignableFrom(other.GetType()))
            {
                return Equals((WifiManagementRequestLeafAttributeEapModAndExpCalculateResult)other);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Packs the writer with write commands to make the object.
        /// </summary>
        /// <param name="writer">
        /// Writer class
        /// </param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Field order is base fields, count byte, then payload bytes; UnpackClassifiedFields
            // must read them in this exact order.
            base.Pack(writer);
            writer.Write(ResultLength);
            for (int index1 = 0; index1 < Payload.Count; index1++)
            {
                writer.Write(Payload[index1]);
            }
        }

        /// <summary>
        /// Clone into a concrete type.
        /// </summary>
        /// <returns>
        /// New cloned object
        /// </returns>
        public WifiManagementRequestLeafAttributeEapModAndExpCalculateResult CloneSpecific()
        {
            var temp = new WifiManagementRequestLeafAttributeEapModAndExpCalculateResult();
            // Leaf comes from the constructor; only Payload is set here, via ListOps.Clone and the
            // Payload setter.
            temp.Payload = ListOps.Clone(Payload);
            return temp;
        }

        protected override Int32 GetSpecificByteLength()
        {
            Int32 sum = 0;
            // Counts the one ResultLength byte; for example, a 3-byte payload gives 1 + 3 = 4.
            sum++;
            sum += Payload.Count;
            return sum;
        }

        int IHasByteLength.IGetByteLength()
        {
            // The explicit interface member forwards to GetByteLength instead of computing a size
            // of its own.
            return GetByteLength();
        }

        /// <summary>
        /// Populates builder with the formatted description of the object.
        /// </summary>
        /// <param name="builder">
        /// StringBuilder containing the formatted version of the object
        /// </param>
        /// <param name="indent">
        /// Indent to add at the beginning of each line.
        /// </param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            // ResultLength is printed before Payload, in the same order as the wire layout.
            PrintField("Result Length", ResultLength, builder, indent);
            PrintField("Payload", Payload, builder, indent);
        }

        /// <summary>
        /// Extracts data from the specified IEndianBinaryReader, and validates the data.
        /// </summary>
        /// <param name="reader">
        /// Reader class
        /// </param>
        /// <returns>
        /// Validated unpack result
        /// </returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Each field read is wrapped separately and any exception is handed to the unpacker
            // with the field name and stream, so a failure is recorded in the returned result
            // instead of escaping.
            var unpacker = new Unpacker();
            // If reading the count fails, this stays 0, and the payload loop reads nothing.
            Byte tempResultLength = 0;
            try
            {
                tempResultLength = reader.ReadByte();
            }
            catch(Exception e) { unpacker.HandleException(e, "ResultLength", reader.BaseStream); }
            try
            {
                // Clearing first means unpacking into a reused instance replaces the old bytes
                // instead of appending to them; with a count byte of 2, exactly two more bytes are
                // read. If the stream ends early, the bytes read so far stay in Payload.
                Payload.Clear();
                while (Payload.Count < tempResultLength)
                {
                    var tempPayload = reader.ReadByte();
                    Payload.Add(tempPayload);
                }
            }
            catch(Exception e) { unpacker.HandleException(e, "Payload", reader.BaseStream); }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the type's internal and display names, and lists its two fields in wire order.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeEapModAndExpCalculateResult>
    {
        public _WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_Descriptor()
            : base("WifiManagementRequestLeafAttributeEapModAndExpCalculateResult", "Wifi Management Request Leaf Attribute Eap Mod and Exp Calculate Result")
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_ResultLengthFieldDescriptor(),
                new WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_PayloadFieldDescriptor()
            };
        }
    }

    internal class WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_ResultLengthFieldDescriptor : FieldDescriptor<Byte, WifiManagementRequestLeafAttributeEapModAndExpCalculateResult>
    {
        public WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_ResultLengthFieldDescriptor()
            : base("ResultLength", "Result Length")
        {
        }

        public override Boolean CanSetValue
        {
            // Not settable because ResultLength is derived from Payload; changing the list is the
            // only way to change it.
            get { return false; }
        }

        public override Byte GetValue(WifiManagementRequestLeafAttributeEapModAndExpCalculateResult parent)
        {
            return parent.ResultLength;
        }
    }

    internal class WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_PayloadFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeEapModAndExpCalculateResult>
    {
        public WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_PayloadFieldDescriptor()
            : base("Payload", "Payload")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Passes the ResultLength descriptor as the list's length field, linking Payload's
            // size to that count.
            return new ListFieldInfo<Byte>(null, null, new WifiManagementRequestLeafAttributeEapModAndExpCalculateResult_ResultLengthFieldDescriptor());
        }

        public override IList<byte> GetValue(WifiManagementRequestLeafAttributeEapModAndExpCalculateResult parent)
        {
            return parent.Payload;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeEapModAndExpCalculateResult parent, IList<byte> value)
        {
            // Goes through the Payload property, so null throws and a new list raises
            // PropertyChanged.
            parent.Payload = value;
        }
    }
}
#endregion
