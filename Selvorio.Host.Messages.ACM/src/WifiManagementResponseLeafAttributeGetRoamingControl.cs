/*
 * Holds a Wi-Fi management response carrying a return code and three roaming settings. Each value
 * takes one byte on the wire after the base fields, so the specific length is always 4. Pack,
 * UnpackClassifiedFields, WriteDescription and Equals all go through the fields in the same order:
 * return code, signed trigger, delta, period. The leaf classifier is fixed to GetRoamingControl.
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
    public class WifiManagementResponseLeafAttributeGetRoamingControl : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetRoamingControl>, IHasByteLength
    {
        public WifiManagementResponseLeafAttributeGetRoamingControl()
            : base()
        {
            // By default the return code is Success and the three numeric settings are zero.
            mReturnCode = AcmReturnCode.Success;
            mRoamingTrigger = 0;
            mRoamingDelta = 0;
            mRoamingPeriod = 0;

            // Sets the classifier through base.Leaf, because the override rejects writes.
            base.Leaf = WifiManagementLeaf.GetRoamingControl;
        }
        public WifiManagementResponseLeafAttributeGetRoamingControl(AcmReturnCode returnCode, SByte roamingTrigger, Byte roamingDelta, Byte roamingPeriod)
            : this()
        {
            // Each value goes through its setter, so a value equal to the default raises no
            // PropertyChanged event.
            ReturnCode = returnCode;
            RoamingTrigger = roamingTrigger;
            RoamingDelta = roamingDelta;
            RoamingPeriod = roamingPeriod;
        }

        #region ReturnCode Property
        public AcmReturnCode ReturnCode
        {
            get
            {
                return mReturnCode;
            }
            set
            {
                // Same-value assignments are ignored; only real changes notify listeners.
                if (value == ReturnCode)
                {
                    return;
                }

                mReturnCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
            }
        }
        private AcmReturnCode mReturnCode;
        #endregion

        #region RoamingTrigger Property
        /// <summary>
        /// Signed, so it is written with the SByte overload and read back with ReadSByte.
        /// </summary>
        public SByte RoamingTrigger
        {
            get
            {
                return mRoamingTrigger;
            }
            set
            {
                if (value == RoamingTrigger)
                {
                    return;
                }

                mRoamingTrigger = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoamingTrigger"));
            }
        }
        private SByte mRoamingTrigger;
        #endregion

        #region RoamingDelta Property
        public Byte RoamingDelta
        {
            get
            {
                return mRoamingDelta;
            }
            set
            {
                if (value == RoamingDelta)
                {
                    return;
                }

                mRoamingDelta = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoamingDelta"));
            }
        }
        private Byte mRoamingDelta;
        #endregion

        #region RoamingPeriod Property
        public Byte RoamingPeriod
        {
            get
            {
                return mRoamingPeriod;
            }
            set
            {
                if (value == RoamingPeriod)
                {
                    return;
                }

                mRoamingPeriod = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoamingPeriod"));
            }
        }
        private Byte mRoamingPeriod;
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
                // Rejects every leaf except GetRoamingControl, and stores nothing even when that
                // value is given.
                if (value != WifiManagementLeaf.GetRoamingControl)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetRoamingControl");
                }
            }
        }
        #endregion
        #region Equals
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetRoamingControl other)
        {
            if (other == null)
            {
                return false;
            }
            // Equality requires the base fields and all four values to match.
            return
                base.Equals(other) &&
                ReturnCode.Equals(other.ReturnCode) &&
                RoamingTrigger.Equals(other.RoamingTrigger) &&
                RoamingDelta.Equals(other.RoamingDelta) &&
                RoamingPeriod.Equals(other.RoamingPeriod);
        }
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Admits this type and its subclasses; other attribute kinds return false.
            if (other == null || !typeof(WifiManagementResponseLeafAttributeGetRoamingControl).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((WifiManagementResponseLeafAttributeGetRoamingControl)other);
        }
        #endregion
        #region Pack
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes four bytes after the base fields: the return code cast to a byte, then the
            // signed trigger, the delta and the period.
            base.Pack(writer); writer.Write((byte)ReturnCode); writer.Write(RoamingTrigger); writer.Write(RoamingDelta); writer.Write(RoamingPeriod);
        }
        #endregion
        #region Clone
        public WifiManagementResponseLeafAttributeGetRoamingControl CloneSpecific()
        {
            var clone = new WifiManagementResponseLeafAttributeGetRoamingControl();

            clone.ReturnCode = ReturnCode;
            clone.RoamingTrigger = RoamingTrigger;
            clone.RoamingDelta = RoamingDelta;
            clone.RoamingPeriod = RoamingPeriod;

            return clone;
        }
        #endregion

        #region GetLength
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // One byte for each of the four fields gives 4, in addition to the base length.
            length += 1; length += 1; length += 1; length += 1; return length;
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
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent, FieldDisplayMode.Natural);PrintableBase.PrintField("Roaming Trigger", RoamingTrigger, builder, indent, FieldDisplayMode.Natural);PrintableBase.PrintField("Roaming Delta", RoamingDelta, builder, indent, FieldDisplayMode.Natural);PrintableBase.PrintField("Roaming Period", RoamingPeriod, builder, indent, FieldDisplayMode.Natural);
        }
        #endregion

        #region Unpack
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // Reads the four fields in Pack's order, each inside its own try block. A failed read
            // is recorded with the field name and the property keeps its previous value. Reading
            // then continues, so one bad field does not stop the later fields from being read.
            try { ReturnCode = (AcmReturnCode)reader.ReadByte(); } catch (Exception e) { unpacker.HandleException(e, "ReturnCode", reader.BaseStream); } try { RoamingTrigger = reader.ReadSByte(); } catch (Exception e) { unpacker.HandleException(e, "RoamingTrigger", reader.BaseStream); } try { RoamingDelta = reader.ReadByte(); } catch (Exception e) { unpacker.HandleException(e, "RoamingDelta", reader.BaseStream); } try { RoamingPeriod = reader.ReadByte(); } catch (Exception e) { unpacker.HandleException(e, "RoamingPeriod", reader.BaseStream); }
            return unpacker.Result;
        }
        #endregion

        #region Clonable
        public override object Clone()
        {
            // Returns CloneSpecific's copy, which copies all four values into a new instance.
            return CloneSpecific();
        }
        #endregion

    }
}
