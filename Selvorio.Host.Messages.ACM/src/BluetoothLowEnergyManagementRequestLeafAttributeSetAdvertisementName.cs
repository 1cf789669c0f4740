/*
 * Models the request attribute for the SetAdvertisementName leaf, which carries a byte list
 * AdvName. On the wire the list is preceded by a one-byte count taken from Length. Pack writes
 * that count byte and then each name byte. UnpackClassifiedFields reads the count, clears the list
 * and reads that many bytes into it, and GetSpecificByteLength gives 1 plus the list count. The
 * leaf classifier is fixed at construction, and equality compares the name byte by byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName>, IHasByteLength
	{
		#region --- Init ---

		#region ---- Ctor -----

		/// <summary>
		/// Starts with an empty BoundedList, so AdvName is never null and the AddRange calls in the
		/// other constructors have a list to fill.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName()
		{
			this.advName = new BoundedList<byte>();
			base.Leaf = BluetoothLowEnergyManagementLeaf.SetAdvertisementName;
		}

		/// <summary>
		/// The given bytes are appended to the list that the parameterless constructor created.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName( IEnumerable<byte> advName )
			: this()
		{
			AdvName.AddRange( advName );
		}

		public BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName( params byte[] advName )
			: this()
		{
			AdvName.AddRange( advName );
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

		/// <summary>
		/// Backing list for AdvName. Unpacking clears and refills this object in place.
		/// </summary>
		private IList<byte> advName;

		#endregion

		#endregion

		#region ---- Clounding -----

		#endregion

		#endregion

		#region --- Properties ---

		/// <summary>
		/// Not stored: the list count cast to byte, which keeps only the low 8 bits. Only counts of
		/// 0 to 255 are carried exactly.
		/// </summary>
		public byte Length
		{
			get
			{
				return ( byte )AdvName.Count;
			}
		}

		public IList<byte> AdvName
		{
			get
			{
				return advName;
			}
			set
			{
				// Only the very same list instance short-circuits. A different list with equal
				// contents is still stored and raises PropertyChanged, and null throws.
				if ( ReferenceEquals( value, AdvName ) ) return;
				if ( value == null ) throw new ArgumentNullException();
				advName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AdvName"));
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
			// Re-assigning SetAdvertisementName does nothing. Any other leaf throws.
			set
			{
				if ( value != BluetoothLowEnergyManagementLeaf.SetAdvertisementName )
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetAdvertisementName");
			}
		}

		public virtual bool Equals( BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName other )
		{
			if ( ReferenceEquals( other, null ) ) return false;

			// Lists match by SequenceEqual, meaning same count and same bytes in the same order,
			// not by reference.
			return

				base.Equals( other ) &&

				AdvName.SequenceEqual( other.AdvName ) ;
		}

		public override bool Equals( BluetoothLowEnergyManagementRequestLeafAttribute other )
		{
			if ( ReferenceEquals( other, null ) || !typeof( BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName ).IsAssignableFrom( other.GetType() ) )
				return false;
			return Equals( (BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName)other );
		}

		/// <summary>
		/// Writes the base fields, then the count byte, then each name byte. For example, [0x0A,
		/// 0x0B, 0x0C] goes out as 03 0A 0B 0C.
		/// </summary>
		public override void Pack( IEndianBinaryWriter writer )
		{
			base.Pack( writer );
			
			writer.Write( Length );
			for ( int i = 0 ; i < AdvName.Count; i++ )
				writer.Write( AdvName[ i ] );
		}

		/// <summary>
		/// Gives the copy a list from AdvName.Clone() instead of sharing this instance's list.
		/// </summary>
		public BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName CloneSpecific()
		{
			var clone = new BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName();
			
			clone.AdvName = this.AdvName.Clone();
			

			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			// One byte for the count prefix, plus one per name byte. A 3-byte name gives 4.
			length += 1; // Length
			length += AdvName.Count;
			

			return length;
		}

		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		public override void WriteDescription( StringBuilder builder, string indent )
		{
			base.WriteDescription( builder, indent );

            PrintableBase.PrintField("Length", Length, builder, indent);
            PrintableBase.PrintField("Adv Name", AdvName, builder, indent, FieldDisplayMode.Value);
		}

		/// <summary>
		/// Reads the count byte first, then clears the list and reads exactly that many bytes into
		/// it. If reading the count fails, AdvNameCount stays 0, so the list ends up empty. A
		/// failure mid-list leaves the bytes read so far, and each failure is passed to the
		/// unpacker with its field name.
		/// </summary>
		protected override ValidatedUnpackResult UnpackClassifiedFields( IEndianBinaryReader reader )
		{
			Unpacker unpacker = new Unpacker();
			
			byte AdvNameCount = 0;
			try
			{
				AdvNameCount = reader.ReadByte();
			}
			catch ( Exception ex )
			{
				unpacker.HandleException(ex, "Length", reader.BaseStream );
			}
			
			try
			{
				AdvName.Clear();
				while ( AdvName.Count < AdvNameCount )
				{
					byte item  = reader.ReadByte();
					AdvName.Add( item );
				}
			}
			catch ( Exception ex )
			{
				unpacker.HandleException(ex, "AdvName", reader.BaseStream );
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
