/*
 * Models the BleOn leaf of a Bluetooth Low Energy management response, which adds one return-code
 * byte to the base fields. The classifier is fixed to BleOn by the constructor and guarded by the
 * Leaf override. Pack writes the byte after the base fields, GetSpecificByteLength counts it, and
 * UnpackClassifiedFields reads it, so the three must stay in step. Equality, cloning and the
 * description each handle this one field.
 */
using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleOn : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleOn>, IHasByteLength
    {
		/// <summary>
		/// Assigned directly in the default constructor so no PropertyChanged event fires during
		/// construction.
		/// </summary>
		private AcmReturnCode returnCode;
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOn()
		{
			this.returnCode = AcmReturnCode.Success;
			// The base setter is used because the overriding setter below never stores the value.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleOn;
		}
		
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOn(AcmReturnCode returnCode) 
            : this()
		{
			// Through the property, so an event is raised only when the value passed is not
			// Success.
			this.ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode
		{
		    get { return this.returnCode; }
		    set
		    {
		        // Equal values are ignored, so no redundant notification is raised.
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
                // Byte comparison; reassigning BleOn does nothing, and any other leaf throws.
                if ((byte)value != (byte) BluetoothLowEnergyManagementLeaf.BleOn) 
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleOn");
                }
             
            }
        }
        
		#region IEquatable implementation
		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleOn other)
		{
			if ((object)other == null)
			{
				return false;
			}
            // True only if the base implementation reports equality and both return codes match.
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
			    var thisType = typeof (BluetoothLowEnergyManagementResponseLeafAttributeBleOn);
			    var otherType = other.GetType();
                // Lets this type and its subclasses through; any other leaf type or null gives
                // false.
                if (thisType.IsAssignableFrom(otherType))
                {
				    return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleOn)other);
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
			// Written as one byte, the size GetSpecificByteLength reports and
			// UnpackClassifiedFields expects.
			writer.Write((byte)this.ReturnCode);
		}
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleOn CloneSpecific()
        {
            var clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleOn();
			// Copies only ReturnCode; the leaf comes from the clone's own constructor, and
			// subscribers are not copied.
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
				// No range check on the cast, so unnamed AcmReturnCode values are kept as read.
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch(Exception ex)
			{
                // A failed read is reported through the unpacker under the field name rather than
                // thrown, and ReturnCode stays unchanged.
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
