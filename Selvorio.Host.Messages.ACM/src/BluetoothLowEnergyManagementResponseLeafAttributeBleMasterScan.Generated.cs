/*
 * Models the BleMasterScan leaf of a Bluetooth Low Energy management response, whose only own
 * field is a one-byte return code. The constructor fixes the leaf classifier, and the Leaf
 * override then refuses any other value. Pack writes the base fields and then that byte,
 * GetSpecificByteLength counts it, and UnpackClassifiedFields reads it back, so these three must
 * keep the same field order and size. Equality, cloning and the text description all cover this
 * same single field.
 */
using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan>, IHasByteLength
    {
		/// <summary>
		/// Written directly by the default constructor so that setting the default raises no
		/// PropertyChanged event.
		/// </summary>
		private AcmReturnCode returnCode;
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan()
		{
			this.returnCode = AcmReturnCode.Success;
			// The base setter is called explicitly because this class's own Leaf setter never
			// stores a value.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleMasterScan;
		}
		
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan(AcmReturnCode returnCode) 
            : this()
		{
			// Goes through the property, so an event is raised only when the argument differs from
			// Success.
			this.ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode
		{
		    get { return this.returnCode; }
		    set
		    {
		        // Skipping equal values keeps subscribers from receiving notifications that change
		        // nothing.
		        if (value != this.ReturnCode)
		        {
		            this.returnCode = value;
		            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
		        }
		   }
		}
		
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf;  }
            set 
            {
                // Compared as bytes; assigning BleMasterScan again is accepted and changes
                // nothing, while any other value throws.
                if ((byte)value != (byte) BluetoothLowEnergyManagementLeaf.BleMasterScan) 
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleMasterScan");
                }
             
            }
        }
        
		#region IEquatable implementation
		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan other)
		{
			if ((object)other == null)
			{
				return false;
			}
            // Base-class state is compared first with the base implementation, then the return
            // code.
            return base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode);
		}
		
		/// <summary>
		/// Overridden equality so that one can still test base class version for equality
		/// </summary>
		/// <param name="other">The instance to test against</param>
		/// <returns>True if other is equal</returns>
		public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
		{
			if ((object)other != null)
			{
			    var thisType = typeof (BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan);
			    var otherType = other.GetType();
                // Accepts this type or a subclass; an instance of any other leaf type, or null,
                // yields false.
                if (thisType.IsAssignableFrom(otherType))
                {
				    return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan)other);
                }
			}
			
			return false;
		}
		
		#endregion
		
		/// <summary>
		/// Packs this instance to the specified writer. Fields are packed in order.
		/// </summary>
		/// <param name="writer">The writer to to pack this structure into.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack (writer);
			// Exactly one byte, matching the count in GetSpecificByteLength and the single read in
			// UnpackClassifiedFields.
			writer.Write((byte)this.ReturnCode);
		}
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan CloneSpecific()
        {
            var clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleMasterScan();
			// Only ReturnCode is copied; the clone's leaf comes from its own constructor, and no
			// event subscribers carry over.
			clone.ReturnCode = this.ReturnCode;

			return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
			// One byte for ReturnCode.
			byteLength += 1;
			return byteLength;
        }

        int IHasByteLength.IGetByteLength() { return GetByteLength(); }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Default);
		}

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
			
			try
			{
				// The byte is cast without a range check, so a value with no named AcmReturnCode
				// member is kept as it is.
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch(Exception ex)
			{
                // A read failure, such as an exhausted stream, is handed to the unpacker with the
                // field name instead of being thrown, and ReturnCode keeps its previous value.
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }        
	}
}
