/*
 * Models the BtOff request attribute, which carries no payload of its own. Only the Leaf
 * classifier distinguishes it: the constructor stores BtOff and the override rejects any other
 * value. Packing, unpacking, printing and equality defer entirely to the base class, and
 * GetSpecificByteLength reports zero.
 */
using System;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeBtOff : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeBtOff>, IHasByteLength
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
				// Re-setting BtOff is a no-op; any other leaf throws.
				if (value != BluetoothManagementLeaf.BtOff)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtOff");
			}
		}

		#endregion

		#region Construction
		
		public BluetoothManagementRequestLeafAttributeBtOff()
		{
			base.Leaf = BluetoothManagementLeaf.BtOff;
		}

		#endregion
		
		#region IEquatable overloads

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeBtOff other)
		{
			if ((object) other == null)
				return false;
			
			// With no fields of its own, two instances are equal exactly when the base comparison
			// says so.
			return 
					base.Equals(other)
					;
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeBtOff).IsAssignableFrom(other.GetType()))
				return Equals((BluetoothManagementRequestLeafAttributeBtOff)other);

			return false;
		}

		#endregion
		
		#region PackableBase methods

		public override void Pack(IEndianBinaryWriter writer)
		{
			// Adds nothing after the base content, which matches the 0 from GetSpecificByteLength.
			base.Pack(writer);
		}

		public BluetoothManagementRequestLeafAttributeBtOff CloneSpecific()
		{
			// A fresh instance is a full copy, since the constructor already sets the only state,
			// the classifier.
			BluetoothManagementRequestLeafAttributeBtOff clone = new BluetoothManagementRequestLeafAttributeBtOff();
			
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
			// Reads nothing, so the result is whatever a new Unpacker reports with no exceptions
			// handled.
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
