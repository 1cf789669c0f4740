/*
 * Models the BtDisconnect request attribute, whose payload is a single MacAddress, RemoteAddress.
 * The constructor fixes the Leaf classifier, and the overridden setter keeps it fixed.
 * RemoteAddress starts as a new MacAddress and its setter has a null check. This lets Pack,
 * UnpackClassifiedFields, CloneSpecific and Equals call into the address without checking it. The
 * 6 bytes reported by GetSpecificByteLength must match what the address writes and reads.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeBtDisconnect : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeBtDisconnect>, IHasByteLength
	{
		#region Properties
		private MacAddress remoteAddress;
		
		public MacAddress RemoteAddress
		{
			get { return remoteAddress; }
			set
			{
				if (value == this.RemoteAddress)
					return;
				// Together with the constructor's initial value, this check keeps the field
				// non-null for every other member.
				if (value == null)
					throw new ArgumentNullException();

				this.remoteAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RemoteAddress"));
			}
		}

		public override Selvorio.Host.Messages.ACM.BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != BluetoothManagementLeaf.BtDisconnect)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtDisconnect");
			}
		}

		#endregion

		#region Construction
		
		public BluetoothManagementRequestLeafAttributeBtDisconnect()
		{
			this.remoteAddress = new MacAddress();

			base.Leaf = BluetoothManagementLeaf.BtDisconnect;
		}

		public BluetoothManagementRequestLeafAttributeBtDisconnect(MacAddress remoteAddress)
			: this()
		{
			RemoteAddress = remoteAddress;
		}

		#endregion
		
		#region IEquatable overloads

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeBtDisconnect other)
		{
			if ((object) other == null)
				return false;
			
			return 
					base.Equals(other)
					&& this.RemoteAddress.Equals(other.RemoteAddress)
					;
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeBtDisconnect).IsAssignableFrom(other.GetType()))
				return Equals((BluetoothManagementRequestLeafAttributeBtDisconnect)other);

			return false;
		}

		#endregion
		
		#region PackableBase methods

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The address bytes are written by MacAddress.Pack after the base content, in the same
			// order UnpackClassifiedFields reads them back.
			this.RemoteAddress.Pack(writer);
		}

		public BluetoothManagementRequestLeafAttributeBtDisconnect CloneSpecific()
		{
			BluetoothManagementRequestLeafAttributeBtDisconnect clone = new BluetoothManagementRequestLeafAttributeBtDisconnect();
			// Assigns the result of RemoteAddress.Clone() rather than this instance's field
			// reference, because UnpackClassifiedFields fills the existing MacAddress in place and
			// a shared object would let one message's unpack change the other.
			clone.RemoteAddress = this.RemoteAddress.Clone();
			
			return clone;
		}

		#endregion

		#region PackableBase overloads

		protected override int GetSpecificByteLength()
		{
			// Six bytes for the address; keep this in step with MacAddress.Pack and Unpack.
			return 
				(6)
				;
		}

		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}
		#endregion

		#region Printable overloads
		
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);

			PrintableBase.PrintField("Remote Address", this.RemoteAddress, builder, indent);
		}

		#endregion

		#region PackableBase implementation

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

			// Unpacks into the existing MacAddress object instead of assigning a new one, so no
			// PropertyChanged is raised for RemoteAddress; a read failure goes to the Unpacker
			// with the field name.
			try { this.RemoteAddress.Unpack(reader); }
			catch (Exception ex) { unpacker.HandleException(ex, "RemoteAddress", reader.BaseStream); }

            return unpacker.Result;
		}
		
		#endregion
		#region ConstructableBase implementation
		
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion

		#region Structure Descriptor implementation
		#endregion
	}
}
