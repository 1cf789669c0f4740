/*
 * Models the request attribute for the SetBleAddress leaf, which carries one MacAddress named
 * BtAddress. The constructor creates the address and fixes the leaf classifier, and the Leaf
 * override refuses other values. Pack writes the base fields and then BtAddress. Unpacking reads
 * into the existing address object, and the specific length counts it as 6 bytes. Equality,
 * cloning and the description each include the address.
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
	public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress>, IHasByteLength
	{
		#region --- Init ---

		#region ---- Ctor -----

		/// <summary>
		/// The MacAddress exists before anything else runs, so BtAddress is non-null from
		/// construction on. The leaf goes through base.Leaf, which bypasses the guard.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress()
		{
			this.btAddress = new MacAddress();
			base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleAddress;
		}

		/// <summary>
		/// Calls the parameterless constructor, then assigns through the BtAddress setter, so null
		/// is rejected.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress( MacAddress btAddress )
			: this()
		{
			this.BtAddress = btAddress;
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

		private MacAddress btAddress;

		#endregion

		#region ---- Clounding -----

		#endregion

		#endregion

		#region --- Properties ---

		public MacAddress BtAddress
		{
			get
			{
				return btAddress;
			}
			set
			{
				// An equal address is ignored, with no event. Null throws ArgumentNullException,
				// and otherwise the field is replaced and PropertyChanged is raised.
				if ( value == BtAddress ) return;
				if ( value == null ) throw new ArgumentNullException();
				btAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BtAddress"));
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
			// Re-setting SetBleAddress is a no-op. Any other value throws.
			set
			{
				if ( value != BluetoothLowEnergyManagementLeaf.SetBleAddress )
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleAddress");
			}
		}

		/// <summary>
		/// Requires both the base comparison and BtAddress.Equals to hold.
		/// </summary>
		public virtual bool Equals( BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress other )
		{
			if ( ReferenceEquals( other, null ) ) return false;

			return

				base.Equals( other ) &&

				BtAddress.Equals( other.BtAddress ) ;
		}

		public override bool Equals( BluetoothLowEnergyManagementRequestLeafAttribute other )
		{
			// Only this type or a subtype passes. Null and other leaf attributes are unequal.
			if ( ReferenceEquals( other, null ) || !typeof( BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress ).IsAssignableFrom( other.GetType() ) )
				return false;
			return Equals( (BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress)other );
		}

		/// <summary>
		/// Base fields first, then the address, which must be the same order the unpacking side
		/// reads.
		/// </summary>
		public override void Pack( IEndianBinaryWriter writer )
		{
			base.Pack( writer );
			
			BtAddress.Pack( writer );
			
			
			
		}

		/// <summary>
		/// The copy gets BtAddress.Clone() instead of a shared reference. The leaf comes from the
		/// constructor.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress CloneSpecific()
		{
			var clone = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress();
			
			clone.BtAddress = BtAddress.Clone();
			

			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			// Fixed 6 bytes. This must match what MacAddress.Pack writes so the total length
			// equals the packed size.
			length += 6; // BtAddress
			

			return length;
		}

		/// <summary>
		/// Explicit IHasByteLength member that forwards to GetByteLength.
		/// </summary>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		public override void WriteDescription( StringBuilder builder, string indent )
		{
			base.WriteDescription( builder, indent );

            PrintableBase.PrintField("Bt Address", BtAddress, builder, indent);
		}

		/// <summary>
		/// Fills the existing BtAddress in place. A read failure goes to the unpacker labelled
		/// "BtAddress", and its result is returned.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields( IEndianBinaryReader reader )
		{
			Unpacker unpacker = new Unpacker();
			
			try
			{
				BtAddress.Unpack( reader );
			}
			catch ( Exception ex )
			{
				unpacker.HandleException(ex, "BtAddress", reader.BaseStream );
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
