/*
 * Models the response to a BtDisconnect leaf request, carrying a single return code. The default
 * constructor sets the Leaf classifier once through the base setter, and the overridden setter
 * then refuses any other leaf. Pack appends the return code as one byte after the base part,
 * UnpackClassifiedFields reads one byte back into ReturnCode, and GetSpecificByteLength reports
 * that same byte, so the wire layout depends on all three staying in step.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementResponseLeafAttributeBtDisconnect : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeBtDisconnect>, IHasByteLength
	{
		/// <summary>
		/// Holds the return code; it starts as Success.
		/// </summary>
		private AcmReturnCode returnCode;

		public BluetoothManagementResponseLeafAttributeBtDisconnect()
		{
			returnCode = AcmReturnCode.Success;
// Goes through base.Leaf because the override below never stores a value; this is the only
// assignment of the classifier.
base.Leaf = BluetoothManagementLeaf.BtDisconnect;
		}

		/// <summary>
		/// this() runs first, so the Leaf and default are set before the given code is assigned
		/// through the property.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeBtDisconnect(AcmReturnCode returnCode) : this()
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
				// Skipping equal values keeps PropertyChanged from firing when nothing changed.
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
				// Re-setting BtDisconnect is a silent no-op; any other leaf throws, keeping the
				// classifier fixed for this type.
				if (value != BluetoothManagementLeaf.BtDisconnect)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtDisconnect");
				}
			}
		}

		////Equals--
		public virtual bool Equals(BluetoothManagementResponseLeafAttributeBtDisconnect other)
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
			// A null argument or a different attribute type gives false; this type and its
			// subclasses go on to the typed Equals.
			if (other != null && typeof(BluetoothManagementResponseLeafAttributeBtDisconnect).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothManagementResponseLeafAttributeBtDisconnect)other);
			}
			return false; // If any of them are NULL, no match.
		}
		////--Equals


		////Pack--
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// Written after base.Pack as one byte, the same width GetSpecificByteLength reports
			// and UnpackClassifiedFields reads.
			writer.Write((byte)ReturnCode);
		}

		public BluetoothManagementResponseLeafAttributeBtDisconnect CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeBtDisconnect clone = new BluetoothManagementResponseLeafAttributeBtDisconnect();
			// Copies ReturnCode only; Leaf is set by the new instance's constructor.
			clone.ReturnCode = ReturnCode;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// One byte, for ReturnCode alone.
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
// Set through the property, so PropertyChanged fires if the decoded code differs from the current
// one.
ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				// A read failure is caught and passed to the unpacker with the field name and
				// stream, and the unpacker's Result is what gets returned.
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}
		////--Unpack.

		////Clone--
		public override object Clone()
		{
			// Returns the same copy CloneSpecific makes, typed as object.
			return CloneSpecific();
		}
		////--Clone
	}
//--<Manual>--
//--</Manual>--
}
