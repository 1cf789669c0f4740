/*
 * Models the request attribute for the GetBleTeminalParameter leaf, with no fields of its own. The
 * constructor sets the leaf classifier, and the Leaf setter then only accepts that same value.
 * Serialization, equality, cloning and description delegate to the base class. The specific byte
 * length is zero and specific unpacking reads no bytes.
 */
using System;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter>, IHasByteLength
	{
		#region --- Init ---

		#region ---- Ctor -----

		/// <summary>
		/// Uses base.Leaf so the override's check does not run during construction.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter()
		{
			base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter;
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

		#endregion

		#region ---- Clounding -----

		#endregion

		#endregion

		#region --- Properties ---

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
			// The same leaf value is accepted silently and not stored again. Any other value
			// raises MetaStructureFrameworkOperationException.
			set
			{
				if ( value != BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter )
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleTeminalParameter");
			}
		}

		/// <summary>
		/// Equality rests on base.Equals alone after the null check.
		/// </summary>
		public virtual bool Equals( BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter other )
		{
			if ( ReferenceEquals( other, null ) ) return false;

			return

				base.Equals( other );
		}

		/// <summary>
		/// Null, and any leaf attribute that is not this type or a subtype, compares unequal.
		/// </summary>
		public override bool Equals( BluetoothLowEnergyManagementRequestLeafAttribute other )
		{
			if ( ReferenceEquals( other, null ) || !typeof( BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter ).IsAssignableFrom( other.GetType() ) )
				return false;
			return Equals( (BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter)other );
		}

		/// <summary>
		/// Emits just the base fields, which matches a specific length of 0.
		/// </summary>
		public override void Pack( IEndianBinaryWriter writer )
		{
			base.Pack( writer );
			
			
		}

		/// <summary>
		/// A new instance carries the same content, since there are no fields to copy.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter CloneSpecific()
		{
			var clone = new BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter();
			
			

			return clone;
		}

		/// <summary>
		/// 0 bytes beyond the base, which is consistent with Pack and UnpackClassifiedFields.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			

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

		}

		/// <summary>
		/// Reads nothing and returns the unpacker's result.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields( IEndianBinaryReader reader )
		{
			Unpacker unpacker = new Unpacker();
			
			
			
			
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
