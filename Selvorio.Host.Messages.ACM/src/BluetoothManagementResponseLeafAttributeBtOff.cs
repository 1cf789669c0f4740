/*
 * Models the response to a BtOff leaf request, with a single return code as its payload. The
 * default constructor fixes Leaf to BtOff through the base setter, and the override afterwards
 * only validates. Pack writes the code as one byte after the base part, UnpackClassifiedFields
 * reads it back, and GetSpecificByteLength counts that byte, so the three must stay consistent.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementResponseLeafAttributeBtOff : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeBtOff>, IHasByteLength
	{
		/// <summary>
		/// Holds the return code, initially Success.
		/// </summary>
		private AcmReturnCode returnCode;

		public BluetoothManagementResponseLeafAttributeBtOff()
		{
			returnCode = AcmReturnCode.Success;
// Uses the base setter since the override below stores nothing; this is where the classifier is
// set.
base.Leaf = BluetoothManagementLeaf.BtOff;
		}

		/// <summary>
		/// The default constructor runs first, so the Leaf and the Success default exist before the
		/// argument is applied.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeBtOff(AcmReturnCode returnCode) : this()
		{
			ReturnCode = returnCode;
		}

		public AcmReturnCode ReturnCode
		{
			get
			{
				return returnCode;
			}
			set
			{
				// An unchanged value returns here without raising PropertyChanged.
				if (value == ReturnCode)
				{
					return;
				}
				returnCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
			}
		}

		public override BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Setting BtOff again is a no-op; any other leaf throws.
				if (value != BluetoothManagementLeaf.BtOff)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtOff");
				}
			}
		}

		////Equals--
		public virtual bool Equals(BluetoothManagementResponseLeafAttributeBtOff other)
		{
			// ReSharper disable CompareNonConstrainedGenericWithNull
			if (other == null)
			{
				return false;
			}
			// ReSharper restore CompareNonConstrainedGenericWithNull
			return base.Equals(other)
				&& ReturnCode.Equals(other.ReturnCode);
		}
		
		public override bool Equals(BluetoothManagementResponseLeafAttribute other)
		{
			// Null or a different attribute type yields false; matching types go to the typed
			// Equals.
			if (other != null && typeof(BluetoothManagementResponseLeafAttributeBtOff).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothManagementResponseLeafAttributeBtOff)other);
			}
			return false; // If any of them are NULL, no match.
		}
		////--Equals


		////Pack--
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// One byte after the base fields, the width that GetSpecificByteLength and the reader
			// expect.
			writer.Write((byte)ReturnCode);
		}

		public BluetoothManagementResponseLeafAttributeBtOff CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeBtOff clone = new BluetoothManagementResponseLeafAttributeBtOff();
			// Copies ReturnCode; the clone's Leaf is set by its constructor.
			clone.ReturnCode = ReturnCode;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// One byte, for ReturnCode only.
			return ((1 + 0/*ReturnCode*/));
		}


		int IHasByteLength.IGetByteLength()
		{
			return GetByteLength();
		}
		////--Pack

		////Description--
		public override void WriteDescription(System.Text.StringBuilder builder, string indent)
		{
			base.WriteDescription(builder, indent);
			PrintableBase.PrintField("Return Code", ReturnCode, builder, indent, FieldDisplayMode.Data);
		}
		////--Description.

		////Unpack--
		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
			try
			{
// Set through the property, so a differing decoded code raises PropertyChanged.
ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				// A read exception is caught and handed to the unpacker with the field name and
				// stream; its Result is returned.
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}
		////--Unpack.

		////Clone--
		public override object Clone()
		{
			// Delegates to CloneSpecific for the copy.
			return CloneSpecific();
		}
		////--Clone
	}
//--<Manual>--
//--</Manual>--
}
