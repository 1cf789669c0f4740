/*
 * Models the SetWifiBand response leaf, whose payload is one AcmReturnCode byte written after
 * whatever the base class writes. The constructor sets the Leaf classifier to SetWifiBand, and the
 * Leaf override rejects any other value. Pack, UnpackClassifiedFields and GetSpecificByteLength
 * all deal with that single byte. Equals, Clone and WriteDescription extend the base behaviour
 * with the return code, and the ReturnCode setter raises PropertyChanged only when the value
 * actually changes.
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
    ///  This class represents the response to the ACM message SetWifiBand.
    /// </summary>
    public class WifiManagementResponseLeafAttributeSetWifiBand : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetWifiBand>, Utilities.IHasByteLength
    {
        /// <summary>
        /// Backing field. The parameterless constructor sets it to Success directly, so
        /// construction does not go through the setter.
        /// </summary>
        private AcmReturnCode returnCode;

        public WifiManagementResponseLeafAttributeSetWifiBand()
        {
            returnCode = AcmReturnCode.Success;
            // Sets the classifier through base.Leaf because this class's own Leaf setter only
            // validates and never stores anything.
            base.Leaf = WifiManagementLeaf.SetWifiBand;
        }

        public WifiManagementResponseLeafAttributeSetWifiBand(AcmReturnCode returnCode)
            : this()
        {
            // Runs after this() has set Success and goes through the property, so passing Success
            // hits the setter's early return.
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
                // An equal value returns early, so assigning the current code raises no
                // PropertyChanged.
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
                // Assigning SetWifiBand is accepted and does nothing; any other leaf throws. This
                // keeps the classifier in line with the one-byte layout this class packs.
                if (value != WifiManagementLeaf.SetWifiBand)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetWifiBand");
                }
            }
        }
        /// <summary>
        /// A null argument gives false. Otherwise the base fields are compared first and then the
        /// return code.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetWifiBand other)
        {
            if ((object)other == null)
                return false;

            return base.Equals(other)
                && this.ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom also accepts subclasses of this type, so they reach the typed
            // overload; null and every other leaf type give false.
            if (((object)other != null) && typeof(WifiManagementResponseLeafAttributeSetWifiBand).IsAssignableFrom(other.GetType()))
            {
                return Equals((WifiManagementResponseLeafAttributeSetWifiBand)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The return code goes last as one byte, the same width that UnpackClassifiedFields
            // reads and GetSpecificByteLength counts.
            writer.Write((byte)ReturnCode);
        }

        public WifiManagementResponseLeafAttributeSetWifiBand CloneSpecific()
        {
            // The new instance's constructor already sets the leaf and Success, so only the return
            // code is copied, through the property.
            WifiManagementResponseLeafAttributeSetWifiBand theClone = new WifiManagementResponseLeafAttributeSetWifiBand();
            theClone.ReturnCode = ReturnCode;
            return theClone;
        }

        protected override int GetSpecificByteLength()
        {
            // One byte, matching the byte cast in Pack and the single ReadByte in
            // UnpackClassifiedFields.
            return 1;
        }

        int Utilities.IHasByteLength.IGetByteLength()
        {
            // Explicit interface member that forwards to GetByteLength, so callers holding only
            // IHasByteLength get the same total.
            return this.GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // The base description comes first, then a "Return Code" line at the same indent.
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            try
            {
                // The cast does not check that the byte names a defined AcmReturnCode member; the
                // value is stored through the setter.
                ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // A read failure is recorded against "ReturnCode" together with the stream instead
                // of propagating. ReturnCode keeps its previous value because the assignment never
                // ran.
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            // With no exception, this is whatever result the unpacker started with.
            return unpacker.Result;
        }

        public override object Clone()
        {
            // Returns the typed copy as object to satisfy the base Clone signature.
            return this.CloneSpecific();
        }
    }
}
