/*
 * Models the BleReadValueOfHandle leaf of a Bluetooth Low Energy management response; its own
 * content is only a one-byte return code. The constructor fixes the leaf classifier, and the Leaf
 * override rejects any other value. Pack, GetSpecificByteLength and UnpackClassifiedFields all
 * treat that field as one byte following the base fields, so they must change together. Equality,
 * cloning and the description likewise cover just this field.
 */
using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle>, IHasByteLength
    {
		/// <summary>
		/// The default constructor writes this field directly, so building an instance raises no
		/// change event.
		/// </summary>
		private AcmReturnCode returnCode;
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle()
		{
			this.returnCode = AcmReturnCode.Success;
			// Set via base because the override's setter only checks the value and stores nothing.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle;
		}
		
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle(AcmReturnCode returnCode) 
            : this()
		{
			// The property setter raises PropertyChanged only if the argument differs from the
			// Success default.
			this.ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode
		{
		    get { return this.returnCode; }
		    set
		    {
		        // Returning early on an equal value avoids empty change notifications.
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
                // Compared as bytes; setting BleReadValueOfHandle again is accepted without
                // effect, and any other value throws.
                if ((byte)value != (byte) BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle) 
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleReadValueOfHandle");
                }
             
            }
        }
        
		#region IEquatable implementation
		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle other)
		{
			if ((object)other == null)
			{
				return false;
			}
            // Needs both the base implementation's equality check and equal return codes.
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
			    var thisType = typeof (BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle);
			    var otherType = other.GetType();
                // True for this type and subclasses; other leaf types and null fall through to
                // false.
                if (thisType.IsAssignableFrom(otherType))
                {
				    return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle)other);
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
			// One byte, in the position UnpackClassifiedFields reads it and with the size
			// GetSpecificByteLength counts.
			writer.Write((byte)this.ReturnCode);
		}
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle CloneSpecific()
        {
            var clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleReadValueOfHandle();
			// Only ReturnCode is copied; the new object's constructor supplies the leaf, and no
			// subscribers are carried over.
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
				// The cast accepts any byte, so values without a named AcmReturnCode member are
				// kept unchanged.
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch(Exception ex)
			{
                // On a read error, such as too few bytes in the stream, the unpacker records the
                // failure for ReturnCode instead of throwing, and the field keeps its old value.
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
