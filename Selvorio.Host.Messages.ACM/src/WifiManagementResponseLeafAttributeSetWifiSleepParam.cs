/*
 * Models the SetWifiSleepParam response leaf, which carries one AcmReturnCode byte after the
 * base-class content. Construction sets the Leaf classifier to SetWifiSleepParam through the base,
 * and the Leaf override throws for any other value. Packing, unpacking and the length count all
 * agree on that one byte. Equality, cloning and the text description add the return code to the
 * base behaviour, and ReturnCode raises PropertyChanged only on a real change.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using ArgumentOutOfRangeException = System.ArgumentOutOfRangeException;
using ArgumentException = System.ArgumentException;
using ArgumentNullException = System.ArgumentNullException;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    ///  This class represents the response to the ACM message SetWifiSleepParam.
    /// </summary>
    public class WifiManagementResponseLeafAttributeSetWifiSleepParam : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetWifiSleepParam>, Utilities.IHasByteLength
    {
        /// <summary>
        /// Set to Success directly by the parameterless constructor, bypassing the change
        /// notification in the property.
        /// </summary>
        private AcmReturnCode returnCode;

        public WifiManagementResponseLeafAttributeSetWifiSleepParam()
        {
            returnCode = AcmReturnCode.Success;
            // Must go through base.Leaf: the override below discards every assignment after
            // checking it.
            base.Leaf = WifiManagementLeaf.SetWifiSleepParam;
        }

        public WifiManagementResponseLeafAttributeSetWifiSleepParam(AcmReturnCode returnCode)
            : this()
        {
            // this() runs first, so the setter compares the argument against Success and skips the
            // assignment when they match.
            ReturnCode = returnCode;
        }
        /// <summary>
        ///  Return code
        /// </summary>
        public AcmReturnCode ReturnCode
        {
            get { return returnCode; }
            set
            {
                // An unchanged value exits here before the field is touched or any event is
                // raised.
                if (value == ReturnCode)
                    return;

                returnCode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }
        /// <summary>
        ///  Classifier value cannot be changed
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Re-assigning SetWifiSleepParam is allowed but has no effect; any other leaf
                // raises MetaStructureFrameworkOperationException.
                if (value != WifiManagementLeaf.SetWifiSleepParam)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetWifiSleepParam");
                }
            }
        }
        /// <summary>
        /// False for null. Otherwise the base comparison must pass before the return codes are
        /// compared.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetWifiSleepParam other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Accepts this type or a subclass and delegates to the typed Equals; null and any
            // other leaf type are unequal.
            if (((object)other != null) && typeof(WifiManagementResponseLeafAttributeSetWifiSleepParam).IsAssignableFrom(other.GetType()))
            {
                return Equals((WifiManagementResponseLeafAttributeSetWifiSleepParam)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // After the base output, the return code is cast to a single byte;
            // UnpackClassifiedFields reads it back with one ReadByte.
            base.Pack(writer);
            writer.Write((byte)ReturnCode);
        }

        public WifiManagementResponseLeafAttributeSetWifiSleepParam CloneSpecific()
        {
            // The constructor supplies the leaf and a Success default, then the return code is
            // copied over through the setter.
            WifiManagementResponseLeafAttributeSetWifiSleepParam theClone = new WifiManagementResponseLeafAttributeSetWifiSleepParam();
            theClone.ReturnCode = ReturnCode;
            return theClone;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte for the return code, the only field this class adds.
            return 1;
        }

        int Utilities.IHasByteLength.IGetByteLength()
        {
            // Forwards the interface call to GetByteLength so both routes give the same length.
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Appends a "Return Code" line after the base description, using the same indent.
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // Any byte value is cast to AcmReturnCode without a range check and stored through
                // the setter.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // The exception is handed to the unpacker with the field name and stream, so this
                // method returns a result instead of throwing, and ReturnCode is left unchanged.
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            // Whatever the unpacker recorded, including any handled failure, is returned to the
            // caller.
            return unpacker.Result;
        }

        public override object Clone()
        {
            // Clone wraps CloneSpecific so the untyped and typed copies are built the same way.
            return this.CloneSpecific();
        }
    }
}
