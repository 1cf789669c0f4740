using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Represents the BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication structure.
    /// </summary>
    public class BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication : BluetoothLowEnergyManagementIndicationLeafAttribute, IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication>, IHasByteLength
    {
		#region Fields

		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		private IList<BleScanResult> _data;

        #endregion Fields

		#region Constructors

        /// <summary>
        /// Initializes a new instance of the BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication class.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication()
            : base()
		{
			// Starting with an empty list means Data is never null, even before any unpack.
			_data = new BoundedList<BleScanResult>();

			// This writes the base property because this class's Leaf setter never stores a value.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleScanResultIndication;
		}

        /// <summary>
        /// Initializes optional data of a new instance of the BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication class.
        /// </summary>
        /// <param name="data">Initial data for the Data property.</param>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication(IEnumerable<BleScanResult> data)
			: this()
		{
			Data.AddRange(data);
		}

        /// <summary>
        /// Initializes optional data of a new instance of the BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication class.
        /// </summary>
        /// <param name="data">Initial data for the Data property.</param>
        public BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication(params BleScanResult[] data)
			: this()
		{
			Data.AddRange(data);
		}

		#endregion Constructors

		// ----------------------------------------------------------------
		#region Properties

		/// <summary>
		/// Gets the number of elements in the Data collection. The value is between 0 and 255.
		/// </summary>
		public byte DataLength
		{
			// The Getter (calculated below) *must have* no undesirable side-effects,
            // because it can be called before fields are completely unpacked

			get
			{
				// Data must hold at most 255 items, because the count goes on the wire as a single
				// byte.
				return (byte)Data.Count;
			}
		}

		/// <summary>
		/// Gets the data.
		/// </summary>
		public IList<BleScanResult> Data
		{
			get
			{
				return _data;
			}

			set
			{
				// A list with the same reference as the current one returns early, so no change
				// event is raised.
				if (value == Data)
					return;

				// Null is rejected, so Data is never null after construction.
				if (value == null)
					throw new ArgumentNullException();

				_data = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Data"));
			}
		}

		/// <summary>
		/// Gets or sets the Leaf for this instance.
		/// </summary>
		public override BluetoothLowEnergyManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				// Assigning BleScanResultIndication does nothing, and any other value throws. The
				// leaf is stored only by the constructor, which writes base.Leaf directly.
				if (value != BluetoothLowEnergyManagementLeaf.BleScanResultIndication)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleScanResultIndication");
			}
		}

		#endregion Properties

		// ----------------------------------------------------------------
		#region Methods

		#region object, ICloneable overrides

		/// <summary>
		/// Tests this instance for equality with the provided object.
		/// </summary>
		/// <param name="other">The object with which to compare.</param>
		/// <returns>True if this instance is equal to the other object, and false otherwise.</returns>
		public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication other)
		{
			if (other == null)
				return false;

			// SequenceEqual depends on order: the same results in a different order compare
			// unequal.
			return base.Equals(other) &&
				Data.SequenceEqual(other.Data);
		}

		public override bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
		{
			// The IsAssignableFrom check sends derived instances to the typed overload, and every
			// other type compares unequal.
			return ((other != null) && (typeof(BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication).IsAssignableFrom(other.GetType()))) ? Equals((BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication)other) : false;
		}

		#endregion Equality

		/// <summary>
		/// Packs the instance into a writer.
		/// </summary>
		/// <param name="writer">Writer to which to pack this instance.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);

			// The count byte must come before the elements, because UnpackClassifiedFields reads
			// the count first and then that many elements.
			writer.Write(DataLength);
			
			for (int _t = 0; _t < Data.Count; _t++)
				Data[_t].Pack(writer);
		}

		/// <summary>
		/// Creates a deep clone of this instance.
		/// </summary>
		/// <returns>A deep clone of this instance.</returns>
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication CloneSpecific()
		{
			var _t = new BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication();

			// Leaf needs no copying because the new instance's constructor already sets it.
			_t.Data = Data.Clone();

			return _t;
		}

		/// <summary>
		/// The method gets specific byte length.
		/// </summary>
		/// <returns> Returns byte length of specific byte length.</returns>
		protected override int GetSpecificByteLength()
		{
			var _result = 0;

			// This is the one-byte count prefix. For example, three results of 10 bytes each give
			// 1 + 30 = 31 bytes.
			_result += sizeof(byte);		// DataLength

			for (int _i0 = 0; _i0 < Data.Count; _i0++)
				_result += ((IHasByteLength)Data[_i0]).IGetByteLength();

			return _result;
		}

		/// <summary>
		/// Method gets byte length.
		/// </summary>
		/// <returns> Returns byte length.</returns>
		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}

		/// <summary>
		/// Writes the description of the instance into a string builder.
		/// </summary>
		/// <param name="builder">StringBuilder to which to write the description.</param>
		/// <param name="indent">Indent string to apply to each line.</param>
		public override void WriteDescription(StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintField("Data Length", DataLength, builder, indent);
			PrintField("Data", Data, builder, indent);
		}

		/// <summary>
		/// Unpacks the classified fields from the provided reader.
		/// </summary>
		/// <param name="reader">Reader from which to read input bytes.</param>
		/// <returns>Unpack result that encapsulates the total bytes that were read from the stream and the parsing errors, if any, that occurred during unpack.</returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			var _u = new PackableBase.Unpacker();
			byte _dataLength = 0;

			try
			{
				_dataLength = reader.ReadByte();
			}
			catch (Exception e)
			{
				// If the count byte cannot be read, _dataLength stays 0, so the Data step only
				// clears the list.
				_u.HandleException(e, "DataLength", reader.BaseStream);
			}

			try
			{
				// The list is cleared first so the loop below counts only elements read from this
				// reader. If an element fails to unpack, the ones read before it stay in Data.
				Data.Clear();

				// Reads exactly the number of elements given by the count byte. A count of 0 reads
				// nothing and leaves Data empty.
				while (Data.Count < _dataLength)
				{
					var _e = BleScanResult.StaticUnpack(reader);

					Data.Add(_e);
				}
			}
			catch (Exception e)
			{
				_u.HandleException(e, "Data", reader.BaseStream);
			}

			return _u.Result;
		}

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion Methods
	}

	/// <summary>
	/// Utility class for initializing a structure descriptor for the BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication structure.
	/// </summary>
	internal class _BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication>
	{
		public _BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_Descriptor()
			: base("BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication",
				  "Bluetooth Low Energy Management Indication Leaf Attribute Ble Scan Result Indication",
				  "",
				  null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataLengthFieldDescriptor()
				, new BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataFieldDescriptor()
			};
		}
	}

	internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataLengthFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication>
	{
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataLengthFieldDescriptor()
			: base("DataLength", "Data Length", "")
		{
		}

		public override bool CanSetValue
		{
			get
			{
				// DataLength comes from Data.Count, so it can only be changed by editing Data.
				return false;
			}
		}

		public override byte GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication parent)
		{
			return parent.DataLength;
		}
	}

	internal class BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataFieldDescriptor : FieldDescriptor<IList<BleScanResult>, BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication>
	{
		public BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataFieldDescriptor()
			: base("Data", "Data", "")
		{
		}

        public override IListFieldInfo GetListInfo()
        {
            // The DataLength descriptor is passed here as the length field of the Data list.
            return new ListFieldInfo<BleScanResult>(null, null, new BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication_DataLengthFieldDescriptor(), null);
        }

		public override IList<BleScanResult> GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication parent)
		{
			return parent.Data;
		}

		public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeBleScanResultIndication parent, IList<BleScanResult> value)
		{
			parent.Data = value;
		}
	}
}
