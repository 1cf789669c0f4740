/*
 * Models the BleRoleGet leaf of a Bluetooth Low Energy management response, holding a return code
 * and a BLE role, each one byte. The constructor fixes the leaf classifier and sets defaults of
 * Success and SlaveOnly. Pack writes ReturnCode and then Role after the base fields,
 * UnpackClassifiedFields reads them in that same order, and GetSpecificByteLength counts two
 * bytes, so reordering or resizing a field means changing all three. Equality, cloning and the
 * description cover both fields.
 */
using System;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet>, IHasByteLength
    {
		private AcmReturnCode returnCode;
		
		/// <summary>
		/// Like returnCode, this is assigned directly in the default constructor, so the SlaveOnly
		/// default raises no event.
		/// </summary>
		private BleRole role;
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet()
		{
			this.returnCode = AcmReturnCode.Success;
			this.role = BleRole.SlaveOnly;
			// Set via base because the Leaf override's setter only validates.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleRoleGet;
		}
		
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet(AcmReturnCode returnCode, BleRole role) 
            : this()
		{
			this.ReturnCode = returnCode;
			// Each assignment goes through its property, so an event fires only for an argument
			// that differs from its default, for example one event when passing Success with a
			// non-SlaveOnly role.
			this.Role = role;
		}
		
		public AcmReturnCode ReturnCode
		{
		    get { return this.returnCode; }
		    set
		    {
		        if (value != this.ReturnCode)
		        {
		            this.returnCode = value;
		            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
		        }
		   }
		}
		public BleRole Role
		{
		    get { return this.role; }
		    set
		    {
		        // Equal values return early, so no notification is raised.
		        if (value != this.Role)
		        {
		            this.role = value;
		            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Role"));
		        }
		   }
		}
		
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get { return base.Leaf;  }
            set 
            {
                // Byte comparison; BleRoleGet is accepted as a no-op, and other leaves throw.
                if ((byte)value != (byte) BluetoothLowEnergyManagementLeaf.BleRoleGet) 
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleRoleGet");
                }
             
            }
        }
        
		#region IEquatable implementation
		public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet other)
		{
			if ((object)other == null)
			{
				return false;
			}
            // Short-circuits in order: base equality, then return code, then role.
            return base.Equals(other) && this.ReturnCode.Equals(other.ReturnCode) && this.Role.Equals(other.Role);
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
			    var thisType = typeof (BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet);
			    var otherType = other.GetType();
                // This type or a subclass passes; any other leaf type or null returns false.
                if (thisType.IsAssignableFrom(otherType))
                {
				    return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet)other);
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
			writer.Write((byte)this.ReturnCode);
			// Role follows ReturnCode, giving two bytes in total, the order UnpackClassifiedFields
			// reads them back.
			writer.Write((byte)this.Role);
		}
		
        public BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet CloneSpecific()
        {
            var clone = new BluetoothLowEnergyManagementResponseLeafAttributeBleRoleGet();
			clone.ReturnCode = this.ReturnCode;
			// Both fields are copied; the leaf comes from the clone's own constructor, and no
			// subscribers carry over.
			clone.Role = this.Role;

			return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
			// One byte for ReturnCode and one for Role, 2 in total.
			byteLength += 1;
			byteLength += 1;
			return byteLength;
        }

        int IHasByteLength.IGetByteLength() { return GetByteLength(); }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", this.ReturnCode, builder, indent, FieldDisplayMode.Default);
			PrintableBase.PrintField("Role", this.Role, builder, indent, FieldDisplayMode.Default);
		}

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
			
			try
			{
				// No range check on the cast; unnamed byte values are kept as read.
				this.ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch(Exception ex)
			{
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}
			
			// Each field has its own try block, so a failure on Role does not undo ReturnCode.
			// With only one byte left, ReturnCode is set, the Role read fails and is recorded, and
			// Role keeps its previous value.
			try
			{
				this.Role = (BleRole)reader.ReadByte();
			}
			catch(Exception ex)
			{
                unpacker.HandleException(ex, "Role", reader.BaseStream);
			}
            return unpacker.Result;
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }        
	}
}
