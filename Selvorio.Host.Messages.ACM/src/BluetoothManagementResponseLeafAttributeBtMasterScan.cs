/*
 * Models the response to a BtMasterScan leaf request, whose only payload is a return code. The
 * Leaf classifier is set once in the default constructor via the base setter, and the override
 * rejects any attempt to change it. Pack writes the code as one byte after the base part,
 * UnpackClassifiedFields reads one byte back, and GetSpecificByteLength reports that byte, so the
 * three define the wire layout together.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementResponseLeafAttributeBtMasterScan : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeBtMasterScan>, IHasByteLength
	{
		/// <summary>
		/// Return code backing field; it defaults to Success.
		/// </summary>
		private AcmReturnCode returnCode;

		public BluetoothManagementResponseLeafAttributeBtMasterScan()
		{
			returnCode = AcmReturnCode.Success;
// The base setter is used because the override never stores; this line alone gives the classifier
// its value.
base.Leaf = BluetoothManagementLeaf.BtMasterScan;
		}

		/// <summary>
		/// Runs the default constructor first, then assigns through the property; passing Success
		/// raises no event.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeBtMasterScan(AcmReturnCode returnCode) : this()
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
				// Same-value assignments exit here, so PropertyChanged fires only on a real
				// change.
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
				// BtMasterScan is accepted and ignored; any other leaf throws, so the classifier
				// cannot drift from the class.
				if (value != BluetoothManagementLeaf.BtMasterScan)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtMasterScan");
				}
			}
		}

		////Equals--
		public virtual bool Equals(BluetoothManagementResponseLeafAttributeBtMasterScan other)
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
			// Returns false for null or a non-matching attribute type; otherwise the typed Equals
			// decides.
			if (other != null && typeof(BluetoothManagementResponseLeafAttributeBtMasterScan).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothManagementResponseLeafAttributeBtMasterScan)other);
			}
			return false; // If any of them are NULL, no match.
		}
		////--Equals


		////Pack--
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// Narrowed to a single byte after the base fields, consistent with the one-byte length
			// and read.
			writer.Write((byte)ReturnCode);
		}

		public BluetoothManagementResponseLeafAttributeBtMasterScan CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeBtMasterScan clone = new BluetoothManagementResponseLeafAttributeBtMasterScan();
			// ReturnCode is the only field copied explicitly; Leaf comes from the new instance's
			// constructor.
			clone.ReturnCode = ReturnCode;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// A single byte for ReturnCode.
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
// Assigned via the property, so a differing decoded code raises PropertyChanged.
ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				// On a read failure the exception is caught and given to the unpacker with the
				// field name and stream; the unpacker's Result is returned.
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}
		////--Unpack.

		////Clone--
		public override object Clone()
		{
			// Same copy as CloneSpecific, returned as object.
			return CloneSpecific();
		}
		////--Clone
	}
//--<Manual>--
//--</Manual>--
}
