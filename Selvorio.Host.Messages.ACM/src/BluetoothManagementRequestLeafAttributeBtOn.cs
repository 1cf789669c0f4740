/*
 * Models the BtOn request attribute, which has no fields of its own. The constructor stores the
 * BtOn classifier, and the Leaf override refuses any other value. Every packing, unpacking,
 * printing and equality method adds nothing beyond the base class, and the specific byte length is
 * zero.
 */
using System;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeBtOn : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeBtOn>, IHasByteLength
	{
		#region Properties
		public override Selvorio.Host.Messages.ACM.BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only BtOn passes, and passing stores nothing; a different leaf throws.
				if (value != BluetoothManagementLeaf.BtOn)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtOn");
			}
		}

		#endregion

		#region Construction
		
		public BluetoothManagementRequestLeafAttributeBtOn()
		{
			base.Leaf = BluetoothManagementLeaf.BtOn;
		}

		#endregion
		
		#region IEquatable overloads

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeBtOn other)
		{
			if ((object) other == null)
				return false;
			
			// Equality rests wholly on the base comparison, because this class adds no fields.
			return 
					base.Equals(other)
					;
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeBtOn).IsAssignableFrom(other.GetType()))
				return Equals((BluetoothManagementRequestLeafAttributeBtOn)other);

			return false;
		}

		#endregion
		
		#region PackableBase methods

		public override void Pack(IEndianBinaryWriter writer)
		{
			// No payload follows the base content, consistent with a specific length of 0.
			base.Pack(writer);
		}

		public BluetoothManagementRequestLeafAttributeBtOn CloneSpecific()
		{
			// A new instance already holds everything a copy needs.
			BluetoothManagementRequestLeafAttributeBtOn clone = new BluetoothManagementRequestLeafAttributeBtOn();
			
			return clone;
		}

		#endregion

		#region PackableBase overloads

		protected override int GetSpecificByteLength()
		{
			return 
				(0)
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

		}

		#endregion

		#region PackableBase implementation

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// There are no bytes to consume, so an untouched Unpacker's result is returned.
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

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
