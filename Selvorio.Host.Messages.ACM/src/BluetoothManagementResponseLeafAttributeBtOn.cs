/*
 * Models the response to a BtOn leaf request, carrying only a return code. The default constructor
 * fixes Leaf to BtOn through the base setter, and the overriding setter then rejects any other
 * leaf. Pack writes the code as one byte after the base part, UnpackClassifiedFields reads one
 * byte into ReturnCode, and GetSpecificByteLength reports that byte, so the layout depends on all
 * three matching.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementResponseLeafAttributeBtOn : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeBtOn>, IHasByteLength
	{
		/// <summary>
		/// Return code storage; it starts as Success.
		/// </summary>
		private AcmReturnCode returnCode;

		public BluetoothManagementResponseLeafAttributeBtOn()
		{
			returnCode = AcmReturnCode.Success;
// The base setter is required because the override never stores the value.
base.Leaf = BluetoothManagementLeaf.BtOn;
		}

		/// <summary>
		/// After this() has set the defaults, the code is assigned through the property; passing
		/// Success raises no event.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeBtOn(AcmReturnCode returnCode) : this()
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
				// Equal values exit early, so no PropertyChanged event is raised for them.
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
				// BtOn is accepted without storing it again; anything else throws.
				if (value != BluetoothManagementLeaf.BtOn)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtOn");
				}
			}
		}

		////Equals--
		public virtual bool Equals(BluetoothManagementResponseLeafAttributeBtOn other)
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
			// False for null or another attribute type; this type and its subclasses use the typed
			// comparison.
			if (other != null && typeof(BluetoothManagementResponseLeafAttributeBtOn).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothManagementResponseLeafAttributeBtOn)other);
			}
			return false; // If any of them are NULL, no match.
		}
		////--Equals


		////Pack--
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// A single byte after the base fields, matching the length and unpack logic.
			writer.Write((byte)ReturnCode);
		}

		public BluetoothManagementResponseLeafAttributeBtOn CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeBtOn clone = new BluetoothManagementResponseLeafAttributeBtOn();
			// Only ReturnCode is copied; Leaf comes from the constructor.
			clone.ReturnCode = ReturnCode;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// One byte, the return code.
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
// Property assignment, so PropertyChanged fires when the decoded code differs from the current
// one.
ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				// The exception is caught and passed to the unpacker with the field name and
				// stream; the returned result comes from the unpacker.
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}
		////--Unpack.

		////Clone--
		public override object Clone()
		{
			// Returns CloneSpecific's copy as object.
			return CloneSpecific();
		}
		////--Clone
	}
//--<Manual>--
//--</Manual>--
}
