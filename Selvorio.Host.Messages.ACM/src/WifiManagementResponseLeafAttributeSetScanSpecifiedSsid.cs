/*
 * Carries the answer to a SetScanSpecifiedSsid request: a one-byte return code that follows the
 * base leaf-attribute fields on the wire. The classifier is set once in the default constructor
 * and cannot be changed afterwards. Pack, UnpackClassifiedFields and GetSpecificByteLength each
 * deal with that same single byte. Two internal descriptor classes publish the ReturnCode field to
 * the meta-structure framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;



namespace Selvorio.Host.Messages.ACM
{
	public class WifiManagementResponseLeafAttributeSetScanSpecifiedSsid : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeSetScanSpecifiedSsid> , IHasByteLength
	{
		/// <summary>
		/// Holds the result code. It defaults to Success until a constructor argument, an unpacked
		/// byte or the setter replaces it.
		/// </summary>
		private AcmReturnCode returnCode;

		public WifiManagementResponseLeafAttributeSetScanSpecifiedSsid()
        {
            this.returnCode = AcmReturnCode.Success;
            // Records the classifier through the base setter. The Leaf override here rejects
            // changes and would not store it.
            base.Leaf = WifiManagementLeaf.SetScanSpecifiedSsid;
        }

        /// <summary>
        /// The default constructor runs first. Assigning through the property then raises
        /// PropertyChanged only when the argument is not Success.
        /// </summary>
        public WifiManagementResponseLeafAttributeSetScanSpecifiedSsid(AcmReturnCode returnCode) : this()
        {
            this.ReturnCode = returnCode;
        }

        public AcmReturnCode ReturnCode
        {
            get 
            {
                return this.returnCode;
            }
            set
            {
                // Compares before storing, so writing the current value again produces no
                // notification.
                if (value == this.ReturnCode)
                {
                    return;
                }
                
                this.returnCode = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
            }
        }

        /// <summary>
        /// Fixes the classifier: reading returns the base value, and setting anything but
        /// SetScanSpecifiedSsid throws MetaStructureFrameworkOperationException.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }
            set
            {
                if (value != WifiManagementLeaf.SetScanSpecifiedSsid)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetScanSpecifiedSsid");
                }
                // no need to set value - classifier is always SetScanSpecifiedSsid
            }
        }

        #region Equality
        /// <summary>
        /// Null is never equal. Otherwise the base comparison runs first, and ReturnCode is
        /// compared only if it succeeds.
        /// </summary>
        public virtual bool Equals(WifiManagementResponseLeafAttributeSetScanSpecifiedSsid other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                   this.ReturnCode.Equals(other.ReturnCode);
        }

        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // Passes only objects of this type or a subclass on to the typed comparison;
            // everything else is unequal.
            if (other != null && typeof(WifiManagementResponseLeafAttributeSetScanSpecifiedSsid).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((WifiManagementResponseLeafAttributeSetScanSpecifiedSsid)other);
            }
            else
            {
                return false;
            }
        }
        #endregion // Equality

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);

            // Adds a single byte after the base fields. An enum value above 255 would not fit in
            // it.
            writer.Write( (byte)this.ReturnCode );
        }

        public WifiManagementResponseLeafAttributeSetScanSpecifiedSsid CloneSpecific()
        {
            // Builds the copy with the default constructor so the classifier is set, then copies
            // ReturnCode through its setter.
            WifiManagementResponseLeafAttributeSetScanSpecifiedSsid clonedObject = new WifiManagementResponseLeafAttributeSetScanSpecifiedSsid();
            clonedObject.ReturnCode = this.ReturnCode;
            
            return clonedObject;
        }

        /// <summary>
        /// Byte count of this class's own fields: 1, for the single ReturnCode byte in Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return
            1;
        }

        /// <summary>
        /// Satisfies IHasByteLength by forwarding to GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }


        public override void WriteDescription(StringBuilder builder, string indent)
        {
            // Lets the base print its fields first, then appends the return code under the same
            // indent.
            base.WriteDescription(builder, indent);

            PrintableBase.PrintField( "Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Printable );
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker fieldUnpacker = new PackableBase.Unpacker();

            try
            {
                // Reads one byte as the return code. There is no check that it names a defined
                // AcmReturnCode member.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch (Exception ex)
            {
                // Records a failed read under "ReturnCode" instead of throwing.
                fieldUnpacker.HandleException( ex, "ReturnCode", reader.BaseStream );
            }

            // Returns the unpacker's outcome, which reflects any exception handled above.
            return fieldUnpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }


    }

	
    #region StructureDescriptor Implementation

    /// <summary>
    /// Registers the structure with an internal name, a spaced display name and an empty
    /// description.
    /// </summary>
    internal class _WifiManagementResponseLeafAttributeSetScanSpecifiedSsid_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeSetScanSpecifiedSsid>
    {
        public _WifiManagementResponseLeafAttributeSetScanSpecifiedSsid_Descriptor()
            : base("WifiManagementResponseLeafAttributeSetScanSpecifiedSsid", "Wifi Management Response Leaf Attribute Set Scan Specified Ssid", "", null)
        {
        }

        /// <summary>
        /// Yields one descriptor, for ReturnCode.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            yield return new WifiManagementResponseLeafAttributeSetScanSpecifiedSsid_ReturnCodeFieldDescriptor();
        }
    }


	/// <summary>
	/// Reads and writes ReturnCode through the property, so framework writes raise change
	/// notifications.
	/// </summary>
	internal class WifiManagementResponseLeafAttributeSetScanSpecifiedSsid_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeSetScanSpecifiedSsid>
    {
        public WifiManagementResponseLeafAttributeSetScanSpecifiedSsid_ReturnCodeFieldDescriptor()
            : base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeSetScanSpecifiedSsid parent)
        {
            return parent.ReturnCode;
        }

        public override void SetValue(WifiManagementResponseLeafAttributeSetScanSpecifiedSsid parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }



 #endregion // StructureDescriptor Implementation    

}
