/*
 * Holds a Wi-Fi management response that reports one interface value, sent as a single byte after
 * the base fields. The leaf classifier is fixed to GetInterface. Pack, the length calculation and
 * UnpackClassifiedFields all handle exactly that one byte, and setting Interface raises
 * PropertyChanged only when the value actually changes.
 */
#region Using Directives

using System;
using System.Linq;
using System.Text;

using Utilities;
using Selvorio.MetaStructure.Framework;

#endregion // Using Directives

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementResponseLeafAttributeGetInterface : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetInterface>, IHasByteLength
    {
        public WifiManagementResponseLeafAttributeGetInterface()
            : base()
        {
            // Station is the default, so a default instance packs that value's byte.
            mInterface = AcmWifiInterface.Station;

            // Goes through base.Leaf so that the fixed-classifier override below is bypassed.
            base.Leaf = WifiManagementLeaf.GetInterface;
        }
        public WifiManagementResponseLeafAttributeGetInterface(AcmWifiInterface @interface)
            : this()
        {
            // Runs through the property setter. Passing Station leaves the default in place and
            // raises no change event.
            Interface = @interface;
        }

        #region Interface Property
        public AcmWifiInterface Interface
        {
            get
            {
                return mInterface;
            }
            set
            {
                // An unchanged value returns early, so listeners only hear about real changes.
                if (value == Interface)
                {
                    return;
                }

                mInterface = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Interface"));
            }
        }
        private AcmWifiInterface mInterface;
        #endregion

        #region Leaf
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any leaf other than GetInterface throws. GetInterface itself is accepted without
                // storing anything.
                if (value != WifiManagementLeaf.GetInterface)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetInterface");
                }
            }
        }
        #endregion
        #region Equals
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetInterface other)
        {
            if (other == null)
            {
                return false;
            }
            // Compares the base fields first, then the interface enum value.
            return
                base.Equals(other) &&
                Interface.Equals(other.Interface);
        }
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Subclasses pass the type check; other attribute kinds compare as unequal.
            if (other == null || !typeof(WifiManagementResponseLeafAttributeGetInterface).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((WifiManagementResponseLeafAttributeGetInterface)other);
        }
        #endregion
        #region Pack
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The enum is narrowed to a byte, matching the single ReadByte in
            // UnpackClassifiedFields.
            base.Pack(writer); writer.Write((byte)Interface);
        }
        #endregion
        #region Clone
        public WifiManagementResponseLeafAttributeGetInterface CloneSpecific()
        {
            var clone = new WifiManagementResponseLeafAttributeGetInterface();

            clone.Interface = Interface;

            return clone;
        }
        #endregion

        #region GetLength
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Only the one interface byte counts here; the base fields are counted separately by
            // GetByteLength.
            length += 1; return length;
        }
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        #endregion

        #region Write Description
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Interface", Interface, builder, indent, FieldDisplayMode.Natural);
        }
        #endregion

        #region Unpack
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // A failed read is recorded under the name "Interface" and the property keeps its
            // earlier value. Any byte value is cast to the enum without a range check.
            try { Interface = (AcmWifiInterface)reader.ReadByte(); } catch (Exception e) { unpacker.HandleException(e, "Interface", reader.BaseStream); }
            return unpacker.Result;
        }
        #endregion

        #region Clonable
        public override object Clone()
        {
            // Returns CloneSpecific's copy, which copies the single Interface value.
            return CloneSpecific();
        }
        #endregion

    }
}
