/*
 * Models the BleOff leaf of a Bluetooth Low Energy management response, carrying a single one-byte
 * return code after the base fields. The leaf classifier is set once in the constructor and cannot
 * be changed afterwards. Pack, GetSpecificByteLength and UnpackClassifiedFields agree on one byte
 * in the same position, so any new field must be added to all three in the same order. Equality,
 * cloning and the description all work on that one field.
 */
using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleOff : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleOff>, IHasByteLength
    {
		/// <summary>
		/// Set directly in the default constructor, so constructing an instance fires no change
		/// notification.
		/// </summary>
		private AcmReturnCode returnCode;
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOff()
		{
			this.returnCode = AcmReturnCode.Success;
			// Assigned through base because the override below only validates and never stores.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleOff;
		}
		
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOff(AcmReturnCode returnCode) 
            : this()
		{
			// Uses the property, so a PropertyChanged event fires only if the argument is not
			// Success.
			this.ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode
		{
		    get { return this.returnCode; }
		    set
		    {
		        // An unchanged value returns without raising PropertyChanged.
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
                // Both sides are compared as bytes; the same leaf is a silent no-op, and anything
                // else throws.
                if ((byte)value != (byte) BluetoothLowEnergyManagementLeaf.BleOff) 
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleOff");
                }
             
            }
        }
        
		#region IEquatable implementation
		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleOff other)
		{
			if ((object)other == null)
			{
				return false;
			}
            // Requires the base implementation to report equality and the return codes to match.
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
			    var thisType = typeof (BluetoothLowEnergyManagementResponseLeafAttributeBleOff);
			    var otherType = other.GetType();
                // A subclass instance passes this check, but other leaf types and null return
                // false.
                if (thisType.IsAssignableFrom(otherType))
                {
				    return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleOff)other);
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
			// The single byte written here is the one UnpackClassifiedFields reads back after the
			// base part.
			writer.Write((byte)this.ReturnCode);
		}
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOff CloneSpecific()
        {
            var clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleOff();
			// Only ReturnCode is copied; the new instance sets its own leaf, and event subscribers
			// are not carried over.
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
				// The cast keeps any byte value, including ones that match no named AcmReturnCode
				// member.
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch(Exception ex)
			{
                // Read errors are recorded by the unpacker under the field name rather than
                // thrown, and ReturnCode keeps its prior value.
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
