/*
 * Models a request attribute for the GetBleConnectionStatus leaf that carries one MacAddress, and
 * turns it to and from bytes. Construction fixes the leaf classifier, and after that the Leaf
 * override rejects any other value. Pack writes the base fields and then the address.
 * UnpackClassifiedFields reads the address back into the existing MacAddress object, and
 * GetSpecificByteLength counts it as 6 bytes. Equality, cloning and the text description each
 * cover the base part plus Address.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus>, IHasByteLength
	{
		#region --- Init ---

		#region ---- Ctor -----

		/// <summary>
		/// Creates the MacAddress before the leaf is assigned, so Address is never null from here
		/// on. The assignment goes through base.Leaf, so it skips this class's guarding override.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus()
		{
			this.address = new MacAddress();
			base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, then routes the given address through the
		/// property setter, where a null argument throws.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus( MacAddress address )
			: this()
		{
			this.Address = address;
		}

		#endregion

		#endregion

		#region --- Fields ---

		#region ---- MetaStructure ----

		#region ----- Classifiers -----

		

		#endregion

		#region ----- FixedLengthFields -----

		

		#endregion

		#region ----- Components -----

		#endregion

		#endregion

		#region ---- Members ----

		#region ----- Components -----

		#endregion

		#region ----- Value Members -----

		#endregion

		#region ----- Lists -----

		#endregion

		private MacAddress address;

		#endregion

		#region ---- Clounding -----

		#endregion

		#endregion

		#region --- Properties ---

		public MacAddress Address
		{
			get
			{
				return address;
			}
			set
			{
				// An address equal to the current one returns early and raises no PropertyChanged.
				// A null value throws ArgumentNullException before the field is touched.
				if ( value == Address ) return;
				if ( value == null ) throw new ArgumentNullException();
				address = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Address"));
			}
		}

		#endregion

		#region --- Methods ---

		#region ---- Framework -----

		#region ----- Inherited -----

		public override BluetoothLowEnergyManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			// Setting the same leaf is a silent no-op, and base.Leaf is not called. Any other
			// value throws, so the classifier stays fixed for this type.
			set
			{
				if ( value != BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus )
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleConnectionStatus");
			}
		}

		/// <summary>
		/// Two instances match only when the base comparison and Address.Equals both hold.
		/// </summary>
		public virtual bool Equals( BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus other )
		{
			if ( ReferenceEquals( other, null ) ) return false;

			return

				base.Equals( other ) &&

				Address.Equals( other.Address ) ;
		}

		public override bool Equals( BluetoothLowEnergyManagementRequestLeafAttribute other )
		{
			// Accepts this type or a subtype. Anything else, including null, is unequal without
			// comparing fields.
			if ( ReferenceEquals( other, null ) || !typeof( BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus ).IsAssignableFrom( other.GetType() ) )
				return false;
			return Equals( (BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus)other );
		}

		/// <summary>
		/// The base fields go out first and the address follows. This order has to match what the
		/// unpacking path reads.
		/// </summary>
		public override void Pack( IEndianBinaryWriter writer )
		{
			base.Pack( writer );
			
			Address.Pack( writer );
			
			
			
		}

		/// <summary>
		/// The parameterless constructor already sets the leaf. Address is then given
		/// Address.Clone() rather than the same reference.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus CloneSpecific()
		{
			var clone = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus();
			
			clone.Address = Address.Clone();
			

			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			// This count must stay equal to the number of bytes MacAddress.Pack writes, or the
			// computed length will not match the packed output.
			length += 6; // Address
			

			return length;
		}

		/// <summary>
		/// Explicit interface member that forwards to the inherited GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		public override void WriteDescription( StringBuilder builder, string indent )
		{
			base.WriteDescription( builder, indent );

            PrintableBase.PrintField("Address", Address, builder, indent);
		}

		/// <summary>
		/// Reads the address into the existing MacAddress object in place. A read failure is passed
		/// to the unpacker under the name "Address", and the method then returns the unpacker's
		/// result.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields( IEndianBinaryReader reader )
		{
			Unpacker unpacker = new Unpacker();
			
			try
			{
				Address.Unpack( reader );
			}
			catch ( Exception ex )
			{
				unpacker.HandleException(ex, "Address", reader.BaseStream );
			}
			
			
			
			return unpacker.Result;
		}

		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion

		#region ----- Extended -----

		#endregion

		#endregion

		#region ---- Business -----

		#region ----- Static -----

		  

		#endregion

		#region ----- Instance -----

		#endregion

		#endregion

		#endregion

	}
}
