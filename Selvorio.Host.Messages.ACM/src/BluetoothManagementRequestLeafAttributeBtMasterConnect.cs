/*
 * Models the BtMasterConnect request attribute, carrying one MacAddress, RemoteAddress, as its
 * payload. The constructor stores the BtMasterConnect classifier, and the Leaf override rejects
 * any other value. The address object is created at construction and is filled in place by
 * UnpackClassifiedFields. The setter keeps it non-null, so packing, cloning, printing and equality
 * all use it directly. Six bytes are counted for it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeBtMasterConnect : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeBtMasterConnect>, IHasByteLength
	{
		#region Properties
		private MacAddress remoteAddress;
		
		public MacAddress RemoteAddress
		{
			get { return remoteAddress; }
			set
			{
				// An equal value returns before the null check and before PropertyChanged, so
				// re-setting the same address is silent.
				if (value == this.RemoteAddress)
					return;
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
				// Only the existing classifier is accepted, and accepting it stores nothing; a
				// different leaf throws.
				if (value != BluetoothManagementLeaf.BtMasterConnect)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtMasterConnect");
			}
		}

		#endregion

		#region Construction
		
		public BluetoothManagementRequestLeafAttributeBtMasterConnect()
		{
			this.remoteAddress = new MacAddress();

			// The base property is set directly, because the override's setter never writes the
			// value.
			base.Leaf = BluetoothManagementLeaf.BtMasterConnect;
		}

		public BluetoothManagementRequestLeafAttributeBtMasterConnect(MacAddress remoteAddress)
			: this()
		{
			RemoteAddress = remoteAddress;
		}

		#endregion
		
		#region IEquatable overloads

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeBtMasterConnect other)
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
			// Any object whose type is this class or derives from it goes on to the typed
			// comparison; everything else is unequal.
			if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeBtMasterConnect).IsAssignableFrom(other.GetType()))
				return Equals((BluetoothManagementRequestLeafAttributeBtMasterConnect)other);

			return false;
		}

		#endregion
		
		#region PackableBase methods

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			this.RemoteAddress.Pack(writer);
		}

		public BluetoothManagementRequestLeafAttributeBtMasterConnect CloneSpecific()
		{
			BluetoothManagementRequestLeafAttributeBtMasterConnect clone = new BluetoothManagementRequestLeafAttributeBtMasterConnect();
			// Cloning the address keeps the clone from holding this instance's MacAddress
			// reference, which in-place unpacking would otherwise change in both messages.
			clone.RemoteAddress = this.RemoteAddress.Clone();
			
			return clone;
		}

		#endregion

		#region PackableBase overloads

		protected override int GetSpecificByteLength()
		{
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

			// Reads into the current address object, so no RemoteAddress change notification is
			// raised; an exception is handed to the Unpacker rather than thrown.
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
