/*
 * Holds the EAP variant whose payload after the classifier byte is three byte sequences, Dhys,
 * CseCert and Dhp, in that order. Each one is encoded as a UInt16 count followed by that many
 * bytes. Pack, UnpackClassifiedFields, GetSpecificByteLength and WriteDescription walk the three
 * lists in the same order, and the length values are computed from the list counts rather than
 * stored. The classifier is fixed: the constructor stores it through the base property, and the
 * Leaf override rejects any other value. The descriptor classes expose each length as read-only
 * and link each list to its length field.
 */
namespace Selvorio.Host.Messages.ACM
{
    using Selvorio.MetaStructure.Framework;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Utilities;

    public class WifiManagementIndicationLeafAttributeEapModAndExpIndication : WifiManagementIndicationLeafAttribute, IEquatable<WifiManagementIndicationLeafAttributeEapModAndExpIndication>, IHasByteLength
    {
        /// <summary>
        /// Replaced only through the property setters, which reject null; together with the
        /// constructor this keeps each list non-null for Pack and the length properties.
        /// </summary>
        private IList<byte> dhys;
        private IList<byte> cseCert;
        private IList<byte> dhp;

        public WifiManagementIndicationLeafAttributeEapModAndExpIndication()
        {
            // Fresh empty lists, so a default instance packs three zero lengths: 1 + 2 + 2 + 2 = 7
            // bytes.
            this.dhys = new BoundedList<byte>();
            this.cseCert = new BoundedList<byte>();
            this.dhp = new BoundedList<byte>();
            // base.Leaf calls the base setter directly, because this class's override would only
            // validate and store nothing.
            base.Leaf = WifiManagementLeaf.EapModAndExpIndication;
        }

        /// <summary>
        /// Adds the items of each given sequence to the empty lists that this() created.
        /// </summary>
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication(IEnumerable<byte> dhys, IEnumerable<byte> cseCert, IEnumerable<byte> dhp)
            : this()
        {
            Dhys.AddRange(dhys);
            CseCert.AddRange(cseCert);
            Dhp.AddRange(dhp);
        }

        /// <summary>
        /// Same as the constructor above, except that Dhp can be passed as separate byte arguments.
        /// </summary>
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication(IEnumerable<byte> dhys, IEnumerable<byte> cseCert, params byte[] dhp)
            : this()
        {
            Dhys.AddRange(dhys);
            CseCert.AddRange(cseCert);
            Dhp.AddRange(dhp);
        }

        /// <summary>
        /// Computed from the current count on each call, so it cannot disagree with the list; Pack
        /// writes it as the two-byte prefix.
        /// </summary>
        public UInt16 DhysLength { get { return ((UInt16)Dhys.Count); } }
        public IList<byte> Dhys
        {
            get { return this.dhys; }
            set
            {
                // Reference comparison: assigning the same list instance is ignored, while a
                // different list with equal contents still replaces it and raises PropertyChanged.
                if (value == this.Dhys) return;
                if (value == null) throw new ArgumentNullException();
                this.dhys = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dhys"));
            }
        }

        public UInt16 CseCertLength { get { return ((UInt16)CseCert.Count); } }
        public IList<byte> CseCert
        {
            get { return this.cseCert; }
            set
            {
                if (value == this.CseCert) return;
                if (value == null) throw new ArgumentNullException();
                this.cseCert = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CseCert"));
            }
        }

        public UInt16 DhpLength { get { return ((UInt16)Dhp.Count); } }
        public IList<byte> Dhp
        {
            get { return this.dhp; }
            set
            {
                if (value == this.Dhp) return;
                if (value == null) throw new ArgumentNullException();
                this.dhp = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dhp"));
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
                // Only the fixed classifier passes, and even then nothing is stored; StaticUnpack
                // and UnpackCommonFields depend on the matching value being accepted without an
                // exception.
                if (value != WifiManagementLeaf.EapModAndExpIndication)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EapModAndExpIndication");
                }
            }
        }

        public virtual bool Equals(WifiManagementIndicationLeafAttributeEapModAndExpIndication other)
        {
            // SequenceEqual compares the lists element by element, so separately built lists
            // holding identical bytes are equal.
            return (object)other != null &&
                base.Equals(other) &&
                this.Dhys.SequenceEqual(other.Dhys) &&
                this.CseCert.SequenceEqual(other.CseCert) &&
                this.Dhp.SequenceEqual(other.Dhp);
        }

        public override bool Equals(WifiManagementIndicationLeafAttribute other)
        {
            if ((object)other != null && typeof(WifiManagementIndicationLeafAttributeEapModAndExpIndication).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementIndicationLeafAttributeEapModAndExpIndication)other);
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Layout after the classifier byte, e.g. Dhys {AA, BB}, CseCert empty, Dhp {01}: 00 02 AA
        /// BB, 00 00, 00 01 01, which with the classifier makes ten bytes.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.DhysLength);
            for (int dhysIndex = 0; dhysIndex < this.Dhys.Count; dhysIndex++)
            {
                writer.Write(this.Dhys[dhysIndex]);
            }
            writer.Write(this.CseCertLength);
            for (int cseCertIndex = 0; cseCertIndex < this.CseCert.Count; cseCertIndex++)
            {
                writer.Write(this.CseCert[cseCertIndex]);
            }
            writer.Write(this.DhpLength);
            for (int dhpIndex = 0; dhpIndex < this.Dhp.Count; dhpIndex++)
            {
                writer.Write(this.Dhp[dhpIndex]);
            }
        }

        /// <summary>
        /// Leaf needs no copy because the new instance's constructor already fixes it; each list is
        /// replaced with the result of its Clone call.
        /// </summary>
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication CloneSpecific()
        {
            WifiManagementIndicationLeafAttributeEapModAndExpIndication newValue = new WifiManagementIndicationLeafAttributeEapModAndExpIndication();
            newValue.Dhys = this.Dhys.Clone();
            newValue.CseCert = this.CseCert.Clone();
            newValue.Dhp = this.Dhp.Clone();
            return newValue;
        }

        /// <summary>
        /// Each list costs its two-byte prefix plus one byte per item; for the Pack example:
        /// (2+2)+(2+0)+(2+1) = 9, and the base adds the classifier byte for 10.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 count = 0;
            Int32 dhysLengthFieldSize = 2;
            count += dhysLengthFieldSize;
            count += this.Dhys.Count;
            Int32 cseCertLengthFieldSize = 2;
            count += cseCertLengthFieldSize;
            count += this.CseCert.Count;
            Int32 dhpLengthFieldSize = 2;
            count += dhpLengthFieldSize;
            count += this.Dhp.Count;
            return count;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
            // Printed in wire order, with each length just before its list.
            PrintField("DhYs Length", this.DhysLength, builder, indent, FieldDisplayMode.Normal);
            PrintField("DhYs", this.Dhys, builder, indent, FieldDisplayMode.Normal);
            PrintField("Cse Cert Length", this.CseCertLength, builder, indent, FieldDisplayMode.Normal);
            PrintField("Cse Cert", this.CseCert, builder, indent, FieldDisplayMode.Normal);
            PrintField("Dhp Length", this.DhpLength, builder, indent, FieldDisplayMode.Normal);
            PrintField("Dhp", this.Dhp, builder, indent, FieldDisplayMode.Normal);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
            // Stays 0 if the length read fails, so the loop below reads nothing and leaves Dhys
            // empty.
            UInt16 dhysLength = 0;
            try { dhysLength = reader.ReadUInt16(); }
            catch (Exception e) { unpacker.HandleException(e, "DhysLength", reader.BaseStream); }
            try
            {
                // Cleared first because the instance may already hold data, e.g. when
                // ValidatedUnpack refills an existing object; otherwise new bytes would be
                // appended to the old ones.
                this.Dhys.Clear();
                // Reads one byte per pass until the count reaches the prefix, e.g. a prefix of 3
                // means three ReadByte calls; if the stream ends early, the bytes already read
                // stay in the list and the exception goes to HandleException under Dhys.
                while (this.Dhys.Count < dhysLength)
                {
                    byte dhysItem = reader.ReadByte();
                    this.Dhys.Add(dhysItem);
                }
            }
            catch (Exception e) { unpacker.HandleException(e, "Dhys", reader.BaseStream); }
            // Each field has its own try, so after a failure in one field the method still goes on
            // to read the next.
            UInt16 cseCertLength = 0;
            try { cseCertLength = reader.ReadUInt16(); }
            catch (Exception e) { unpacker.HandleException(e, "CseCertLength", reader.BaseStream); }
            try
            {
                this.CseCert.Clear();
                while (this.CseCert.Count < cseCertLength)
                {
                    byte cseCertItem = reader.ReadByte();
                    this.CseCert.Add(cseCertItem);
                }
            }
            catch (Exception e) { unpacker.HandleException(e, "CseCert", reader.BaseStream); }
            UInt16 dhpLength = 0;
            try { dhpLength = reader.ReadUInt16(); }
            catch (Exception e) { unpacker.HandleException(e, "DhpLength", reader.BaseStream); }
            try
            {
                this.Dhp.Clear();
                while (this.Dhp.Count < dhpLength)
                {
                    byte dhpItem = reader.ReadByte();
                    this.Dhp.Add(dhpItem);
                }
            }
            catch (Exception e) { unpacker.HandleException(e, "Dhp", reader.BaseStream); }
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

    }

    /// <summary>
    /// Lists the fields in wire order; the classifier comes from the base descriptor's common
    /// fields.
    /// </summary>
    class _WifiManagementIndicationLeafAttributeEapModAndExpIndication_Descriptor : StructureDescriptor<WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public _WifiManagementIndicationLeafAttributeEapModAndExpIndication_Descriptor()
            : base("WifiManagementIndicationLeafAttributeEapModAndExpIndication", "Wifi Management Indication Leaf Attribute Eap Mod and Exp Indication", "", (ILengthFieldInfo)null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysLengthFieldDescriptor()
            , new WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysFieldDescriptor()
            , new WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertLengthFieldDescriptor()
            , new WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertFieldDescriptor()
            , new WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpLengthFieldDescriptor()
            , new WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpFieldDescriptor()
            };
        }
    }

    class WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysLengthFieldDescriptor : FieldDescriptor<UInt16, WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysLengthFieldDescriptor()
            : base("DhysLength", "DhYs Length", "")
        {
        }

        /// <summary>
        /// Read-only because the value is always Dhys.Count; the length changes only when the list
        /// changes.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override UInt16 GetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent) { return parent.DhysLength; }
    }

    class WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysFieldDescriptor()
            : base("Dhys", "DhYs", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Passes the Dhys length descriptor to ListFieldInfo, with the other arguments null,
            // linking the list to its count field.
            return new ListFieldInfo<byte>(null, null, new WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhysLengthFieldDescriptor(), null);
        }

        public override IList<byte> GetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent) { return parent.Dhys; }
        public override void SetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent, IList<byte> value) { parent.Dhys = value; }
    }

    class WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertLengthFieldDescriptor : FieldDescriptor<UInt16, WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertLengthFieldDescriptor()
            : base("CseCertLength", "Cse Cert Length", "")
        {
        }

        /// <summary>
        /// Read-only for the same reason: the value is always CseCert.Count.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override UInt16 GetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent) { return parent.CseCertLength; }
    }

    class WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertFieldDescriptor()
            : base("CseCert", "Cse Cert", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links CseCert to its length descriptor in the same way as Dhys.
            return new ListFieldInfo<byte>(null, null, new WifiManagementIndicationLeafAttributeEapModAndExpIndication_CseCertLengthFieldDescriptor(), null);
        }

        public override IList<byte> GetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent) { return parent.CseCert; }
        public override void SetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent, IList<byte> value) { parent.CseCert = value; }
    }

    class WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpLengthFieldDescriptor : FieldDescriptor<UInt16, WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpLengthFieldDescriptor()
            : base("DhpLength", "Dhp Length", "")
        {
        }

        /// <summary>
        /// Read-only because the value is always Dhp.Count.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override UInt16 GetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent) { return parent.DhpLength; }
    }

    class WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementIndicationLeafAttributeEapModAndExpIndication>
    {
        public WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpFieldDescriptor()
            : base("Dhp", "Dhp", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links Dhp to its length descriptor in the same way as Dhys.
            return new ListFieldInfo<byte>(null, null, new WifiManagementIndicationLeafAttributeEapModAndExpIndication_DhpLengthFieldDescriptor(), null);
        }

        public override IList<byte> GetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent) { return parent.Dhp; }
        public override void SetValue(WifiManagementIndicationLeafAttributeEapModAndExpIndication parent, IList<byte> value) { parent.Dhp = value; }
    }
}
