/*
 * Represents the set-EAP-general-config request leaf, which carries two method selector bytes and
 * three 64-byte fields, and serializes it with no length prefixes. Pack writes the two selector
 * bytes and then each list in turn. UnpackClassifiedFields reads them back by overwriting the
 * existing lists index by index, relying on each list's current count rather than on a size read
 * from the stream. The setters reject null and any replacement list whose count is not 64,
 * GetSpecificByteLength reports a fixed total, and the descriptor classes expose the fields by
 * name in wire order.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The value 64 appears separately in the BoundedList arguments, the setter checks, the
    /// constant in GetSpecificByteLength and the descriptors' list info, so changing the field size
    /// means updating all of them together.
    /// </summary>
    public class WifiManagementRequestLeafAttributeSetEapGeneralConfig : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetEapGeneralConfig>, IHasByteLength
    {

        // Attribute Properties
        #region MethodPhase1

        private AcmEapMethod methodPhase1;
        #endregion
        #region MethodPhase2

        private AcmEapInnerLayerMethod methodPhase2;
        #endregion
        #region AuthenticationId

        /// <summary>
        /// All three byte lists are created with the same 64, 64 bounds and are serialized without
        /// a count, so their size is part of the layout rather than of the data.
        /// </summary>
        private IList<byte> authenticationId;
        #endregion
        #region Password

        private IList<byte> password;
        #endregion
        #region AnonymousId

        private IList<byte> anonymousId;
        #endregion

        #region Default Constructor
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig()
            : base()
        {
            this.methodPhase1 = (AcmEapMethod)(0);
            this.methodPhase2 = (AcmEapInnerLayerMethod)(0);
            // Built directly into the fields, so the setters' 64-count check does not apply to
            // these initial lists.
            this.authenticationId = (IList<byte>)(new BoundedList<byte>(typeof(byte), (uint)(64), (uint)(64)));
            this.password = (IList<byte>)(new BoundedList<byte>(typeof(byte), (uint)(64), (uint)(64)));
            this.anonymousId = (IList<byte>)(new BoundedList<byte>(typeof(byte), (uint)(64), (uint)(64)));
            // Uses base.Leaf, which bypasses this class's Leaf override; that override only
            // accepts SetEapGeneralConfig.
            base.Leaf = WifiManagementLeaf.SetEapGeneralConfig;
        }
        #endregion
        #region Full Constructor
        /// <summary>
        /// Creates a new instance of a <see cref="WifiManagementRequestLeafAttributeSetEapGeneralConfig" />.
        /// </summary>
        /// <param name="methodPhase1">New value for MethodPhase1.</param>
        /// <param name="methodPhase2">New value for MethodPhase2.</param>
        /// <param name="authenticationId">Origin of the collection that the new collection will contain.</param>
        /// <param name="password">Origin of the collection that the new collection will contain.</param>
        /// <param name="anonymousId">Origin of the collection that the new collection will contain.</param>
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig(AcmEapMethod methodPhase1, AcmEapInnerLayerMethod methodPhase2, IEnumerable<byte> authenticationId, IEnumerable<byte> password, IEnumerable<byte> anonymousId)
        : this()
        {
            this.MethodPhase1 = (AcmEapMethod)(methodPhase1);
            this.MethodPhase2 = (AcmEapInnerLayerMethod)(methodPhase2);
            // SetEntries receives the lists built by this() rather than replacing them, so the
            // setters' null and 64-count checks are not applied to these arguments.
            Utilities.ListOps.SetEntries<byte>(this.AuthenticationId, authenticationId);
            Utilities.ListOps.SetEntries<byte>(this.Password, password);
            Utilities.ListOps.SetEntries<byte>(this.AnonymousId, anonymousId);
        }
        #endregion
        #region Property MethodPhase1

        public AcmEapMethod MethodPhase1
        {
            get
            {
                return methodPhase1;
            }
            set
            {
                if (value == MethodPhase1)
                {
                    return;
                }
                methodPhase1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MethodPhase1"));
            }
        }
        #endregion
        #region Property MethodPhase2

        public AcmEapInnerLayerMethod MethodPhase2
        {
            get
            {
                return methodPhase2;
            }
            set
            {
                if (value == MethodPhase2)
                {
                    return;
                }
                methodPhase2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MethodPhase2"));
            }
        }
        #endregion
        #region Property AuthenticationId

        public IList<byte> AuthenticationId
        {
            get
            {
                return authenticationId;
            }
            set
            {
                // The checks run in order: the same reference returns silently, null throws
                // ArgumentNullException, and any count other than 64 throws ArgumentException, so
                // a 63- or 65-byte list is rejected before the field changes. Password and
                // AnonymousId follow the same rules.
                if (value == AuthenticationId)
                {
                    return;
                }
                if (value == null)
                {
                    throw (new ArgumentNullException());
                }
                if (value.Count != 64)
                {
                    throw (new ArgumentException("List count must be fixed size of 64"));
                }
                authenticationId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AuthenticationId"));
            }
        }
        #endregion
        #region Property Password

        public IList<byte> Password
        {
            get
            {
                return password;
            }
            set
            {
                if (value == Password)
                {
                    return;
                }
                if (value == null)
                {
                    throw (new ArgumentNullException());
                }
                if (value.Count != 64)
                {
                    throw (new ArgumentException("List count must be fixed size of 64"));
                }
                password = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Password"));
            }
        }
        #endregion
        #region Property AnonymousId

        public IList<byte> AnonymousId
        {
            get
            {
                return anonymousId;
            }
            set
            {
                if (value == AnonymousId)
                {
                    return;
                }
                if (value == null)
                {
                    throw (new ArgumentNullException());
                }
                if (value.Count != 64)
                {
                    throw (new ArgumentException("List count must be fixed size of 64"));
                }
                anonymousId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AnonymousId"));
            }
        }
        #endregion
        #region Property Leaf

        /// <summary>
        /// Gets or sets the leaf value for this attribute.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Assigning the same classifier is a silent no-op and any other value throws, so
                // the leaf stays SetEapGeneralConfig for the life of the instance.
                if (value == WifiManagementLeaf.SetEapGeneralConfig)
                {
                    return;
                }
                throw (new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetEapGeneralConfig"));
            }
        }
        #endregion

        #region IEquatable Members

        public virtual bool Equals(WifiManagementRequestLeafAttributeSetEapGeneralConfig other)
        {
            if (other == null)
            {
                return false;
            }
            // Each list is compared by content, so two instances whose separate list objects hold
            // the same bytes are equal.
            return (base.Equals(other) && this.MethodPhase1.Equals(other.MethodPhase1) && this.MethodPhase2.Equals(other.MethodPhase2) && Enumerable.SequenceEqual(this.AuthenticationId, other.AuthenticationId) && Enumerable.SequenceEqual(this.Password, other.Password) && Enumerable.SequenceEqual(this.AnonymousId, other.AnonymousId));
        }

        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            // A derived-type instance is compared on this type's fields; other attribute types,
            // and null, give false.
            if ((other != null) && (typeof(WifiManagementRequestLeafAttributeSetEapGeneralConfig).IsAssignableFrom(other.GetType())))
            {
                return Equals((WifiManagementRequestLeafAttributeSetEapGeneralConfig)(other));
            }
            return false;
        }
        #endregion

        /// <summary>
        /// No count precedes the lists, so the reader must already know their sizes. With 64-byte
        /// lists this writes 1 + 1 + 64 + 64 + 64 = 194 bytes after the base content, matching
        /// GetSpecificByteLength.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)(this.methodPhase1));
            writer.Write((byte)(this.methodPhase2));
            for (int i = 0; i < this.AuthenticationId.Count; i++)
            {
                writer.Write(this.AuthenticationId[i]);
            }
            for (int i = 0; i < this.Password.Count; i++)
            {
                writer.Write(this.Password[i]);
            }
            for (int i = 0; i < this.AnonymousId.Count; i++)
            {
                writer.Write(this.AnonymousId[i]);
            }
        }

        #region Clone
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig CloneSpecific()
        {
            // Each cloned list goes through its setter, so ListOps.Clone must return a list of
            // exactly 64 bytes, or the clone throws ArgumentException.
            WifiManagementRequestLeafAttributeSetEapGeneralConfig clone = new WifiManagementRequestLeafAttributeSetEapGeneralConfig();
            clone.MethodPhase1 = this.MethodPhase1;
            clone.MethodPhase2 = this.MethodPhase2;
            clone.AuthenticationId = Utilities.ListOps.Clone<byte>(this.AuthenticationId);
            clone.Password = Utilities.ListOps.Clone<byte>(this.Password);
            clone.AnonymousId = Utilities.ListOps.Clone<byte>(this.AnonymousId);
            return clone;
        }

        #endregion

        protected override int GetSpecificByteLength()
        {
            // This is a constant rather than a computed value: 2 selector bytes plus three 64-byte
            // fields. It matches Pack only while the lists hold 64 entries, which the setters
            // require of replacement lists.
            return 194;
        }

        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Method Phase1", this.MethodPhase1, builder, indent);
            PrintableBase.PrintField("Method Phase2", this.MethodPhase2, builder, indent);
            // Only AuthenticationId is printed in Bytes display mode, as its descriptor's
            // DisplayMode also states; Password and AnonymousId use the default mode.
            PrintableBase.PrintField("Authentication Id", this.AuthenticationId, builder, indent, FieldDisplayMode.Bytes);
            PrintableBase.PrintField("Password", this.Password, builder, indent);
            PrintableBase.PrintField("Anonymous Id", this.AnonymousId, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Fields are read in Pack's order, each in its own try block, so a failure is recorded
            // under its field name and the remaining fields are still attempted.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                this.MethodPhase1 = (AcmEapMethod)(reader.ReadByte());
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "MethodPhase1", reader.BaseStream);
            }
            try
            {
                this.MethodPhase2 = (AcmEapInnerLayerMethod)(reader.ReadByte());
            }
            catch (Exception exception1)
            {
                unpacker.HandleException(exception1, "MethodPhase2", reader.BaseStream);
            }
            try
            {
                // The list is filled in place by index up to its current count, rather than
                // cleared and appended, so no size is taken from the stream. If the stream ends
                // partway, entries after the failure point keep their earlier contents.
                for (int i = 0; i < this.AuthenticationId.Count; i++)
                {
                    this.AuthenticationId[i] = reader.ReadByte();
                }
            }
            catch (Exception exception2)
            {
                unpacker.HandleException(exception2, "AuthenticationId", reader.BaseStream);
            }
            try
            {
                for (int i = 0; i < this.Password.Count; i++)
                {
                    this.Password[i] = reader.ReadByte();
                }
            }
            catch (Exception exception3)
            {
                unpacker.HandleException(exception3, "Password", reader.BaseStream);
            }
            try
            {
                for (int i = 0; i < this.AnonymousId.Count; i++)
                {
                    this.AnonymousId[i] = reader.ReadByte();
                }
            }
            catch (Exception exception4)
            {
                unpacker.HandleException(exception4, "AnonymousId", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Satisfies the object-typed Clone by returning the typed copy from CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return ((object)this.CloneSpecific());
        }
    }

    /// <summary>
    /// The field order matches the wire order in Pack. There is no length descriptor here, since
    /// every list has a fixed size.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetEapGeneralConfig_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeSetEapGeneralConfig>
    {
        public _WifiManagementRequestLeafAttributeSetEapGeneralConfig_Descriptor() : base("WifiManagementRequestLeafAttributeSetEapGeneralConfig", "Wifi Management Request Leaf Attribute Set Eap General Config", "", (ILengthFieldInfo)null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapGeneralConfig_MethodPhase1FieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapGeneralConfig_MethodPhase2FieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapGeneralConfig_AuthenticationIdFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapGeneralConfig_PasswordFieldDescriptor()),
        (IFieldDescriptor)(new WifiManagementRequestLeafAttributeSetEapGeneralConfig_AnonymousIdFieldDescriptor())};
        }
    }

    /// <summary>
    /// The getter and setter go through the MethodPhase1 property, so edits made through the
    /// descriptor get the same early return and change notification as direct assignment.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetEapGeneralConfig_MethodPhase1FieldDescriptor : FieldDescriptor<AcmEapMethod, WifiManagementRequestLeafAttributeSetEapGeneralConfig>
    {
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig_MethodPhase1FieldDescriptor() : base("MethodPhase1", "Method Phase1", "") { }

        public override AcmEapMethod GetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent)
        {
            return parent.MethodPhase1;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent, AcmEapMethod value)
        {
            parent.MethodPhase1 = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapGeneralConfig_MethodPhase2FieldDescriptor : FieldDescriptor<AcmEapInnerLayerMethod, WifiManagementRequestLeafAttributeSetEapGeneralConfig>
    {
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig_MethodPhase2FieldDescriptor() : base("MethodPhase2", "Method Phase2", "") { }

        public override AcmEapInnerLayerMethod GetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent)
        {
            return parent.MethodPhase2;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent, AcmEapInnerLayerMethod value)
        {
            parent.MethodPhase2 = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapGeneralConfig_AuthenticationIdFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeSetEapGeneralConfig>
    {
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig_AuthenticationIdFieldDescriptor() : base("AuthenticationId", "Authentication Id", "") { }

        /// <summary>
        /// Matches the Bytes mode that WriteDescription uses for this field.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Bytes;
            }
        }

        public override IListFieldInfo GetListInfo()
        {
            // Both sizes are 64 and no length descriptor is given, since no count for this list
            // appears on the wire.
            return new ListFieldInfo<byte>((int?)(64), (int?)(64), default(IFieldDescriptor), default(object));
        }

        public override IList<byte> GetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent)
        {
            return parent.AuthenticationId;
        }

        /// <summary>
        /// Routed through the property, so a list supplied through the descriptor must be non-null
        /// and exactly 64 entries long, or SetValue throws.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent, IList<byte> value)
        {
            parent.AuthenticationId = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapGeneralConfig_PasswordFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeSetEapGeneralConfig>
    {
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig_PasswordFieldDescriptor() : base("Password", "Password", "") { }

        /// <summary>
        /// Uses the same fixed sizes as AuthenticationId, but without a DisplayMode override, so
        /// Password is shown in the default mode.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>((int?)(64), (int?)(64), default(IFieldDescriptor), default(object));
        }

        public override IList<byte> GetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent)
        {
            return parent.Password;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent, IList<byte> value)
        {
            parent.Password = value;
        }
    }

    internal class WifiManagementRequestLeafAttributeSetEapGeneralConfig_AnonymousIdFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeSetEapGeneralConfig>
    {
        public WifiManagementRequestLeafAttributeSetEapGeneralConfig_AnonymousIdFieldDescriptor() : base("AnonymousId", "Anonymous Id", "") { }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>((int?)(64), (int?)(64), default(IFieldDescriptor), default(object));
        }

        public override IList<byte> GetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent)
        {
            return parent.AnonymousId;
        }

        /// <summary>
        /// Like the other list descriptors, this goes through the property setter and inherits its
        /// null and 64-count checks.
        /// </summary>
        public override void SetValue(WifiManagementRequestLeafAttributeSetEapGeneralConfig parent, IList<byte> value)
        {
            parent.AnonymousId = value;
        }
    }
}
