using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Represents the BluetoothLowEnergyManagementIndicationLeafAttributeDefault structure.
    /// </summary>
    public class BluetoothLowEnergyManagementIndicationLeafAttributeDefault : BluetoothLowEnergyManagementIndicationLeafAttribute, IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeDefault>, IHasByteLength
    {
		#region Fields
        #endregion Fields

		#region Constructors

        /// <summary>
        /// Initializes a new instance of the BluetoothLowEnergyManagementIndicationLeafAttributeDefault class.
        /// </summary>
        public BluetoothLowEnergyManagementIndicationLeafAttributeDefault()
            : base()
		{
			// Every instance of this type carries the BleOn leaf, and the Leaf setter below keeps
			// it fixed.
			base.Leaf = BluetoothLowEnergyManagementLeaf.BleOn;
		}

		#endregion Constructors

		// ----------------------------------------------------------------
		#region Properties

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
				// Assigning BleOn does nothing, and any other value throws. The stored leaf
				// changes only through the constructor's write to base.Leaf.
				if (value != BluetoothLowEnergyManagementLeaf.BleOn)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BleOn");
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
		public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttributeDefault other)
		{
			if (other == null)
				return false;

			// This type has no fields of its own, so equality is decided by the base part alone.
			return base.Equals(other);
		}

		public override bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
		{
			// Only instances of this type or types derived from it can compare equal. Any other
			// attribute type gives false.
			return ((other != null) && (typeof(BluetoothLowEnergyManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()))) ? Equals((BluetoothLowEnergyManagementIndicationLeafAttributeDefault)other) : false;
		}

		#endregion Equality

		/// <summary>
		/// Packs the instance into a writer.
		/// </summary>
		/// <param name="writer">Writer to which to pack this instance.</param>
		public override void Pack(IEndianBinaryWriter writer)
		{
			// There is no payload after the base part, so nothing else is written.
			base.Pack(writer);
		}

		/// <summary>
		/// Creates a deep clone of this instance.
		/// </summary>
		/// <returns>A deep clone of this instance.</returns>
		public BluetoothLowEnergyManagementIndicationLeafAttributeDefault CloneSpecific()
		{
			// There is nothing to copy because the constructor already sets the leaf.
			var _t = new BluetoothLowEnergyManagementIndicationLeafAttributeDefault();

			return _t;
		}

		/// <summary>
		/// The method gets specific byte length.
		/// </summary>
		/// <returns> Returns byte length of specific byte length.</returns>
		protected override int GetSpecificByteLength()
		{
			// The payload is zero bytes, so the total byte length equals the base part's length.
			var _result = 0;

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
		}

		/// <summary>
		/// Unpacks the classified fields from the provided reader.
		/// </summary>
		/// <param name="reader">Reader from which to read input bytes.</param>
		/// <returns>Unpack result that encapsulates the total bytes that were read from the stream and the parsing errors, if any, that occurred during unpack.</returns>
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// No bytes are read, so the result reports nothing consumed from the reader.
			var _u = new PackableBase.Unpacker();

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
	/// Utility class for initializing a structure descriptor for the BluetoothLowEnergyManagementIndicationLeafAttributeDefault structure.
	/// </summary>
	internal class _BluetoothLowEnergyManagementIndicationLeafAttributeDefault_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttributeDefault>
	{
		public _BluetoothLowEnergyManagementIndicationLeafAttributeDefault_Descriptor()
			: base("BluetoothLowEnergyManagementIndicationLeafAttributeDefault",
				  "Bluetooth Low Energy Management Indication Leaf Attribute Default",
				  "",
				  null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The list is empty because this structure defines no fields.
			return new IFieldDescriptor[]
			{
			};
		}
	}
}
