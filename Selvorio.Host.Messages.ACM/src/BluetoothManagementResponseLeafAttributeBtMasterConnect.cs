/*
 * Models the response to a BtMasterConnect leaf request, which holds nothing but a return code.
 * Construction fixes the Leaf classifier through the base setter, and the overriding setter only
 * checks that callers never change it. On the wire the code follows the base part as a single
 * byte: Pack writes it, UnpackClassifiedFields reads it, and GetSpecificByteLength counts it, so a
 * change to one needs the same change in the others.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementResponseLeafAttributeBtMasterConnect : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeBtMasterConnect>, IHasByteLength
	{
		/// <summary>
		/// Backing store for ReturnCode, set to Success by the default constructor.
		/// </summary>
		private AcmReturnCode returnCode;

		public BluetoothManagementResponseLeafAttributeBtMasterConnect()
		{
			returnCode = AcmReturnCode.Success;
// The base setter is used because this class's Leaf setter validates without storing; without this
// line the classifier would never be set.
base.Leaf = BluetoothManagementLeaf.BtMasterConnect;
		}

		/// <summary>
		/// The chained default constructor runs first, so a Success argument matches the default
		/// and raises no change event.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeBtMasterConnect(AcmReturnCode returnCode) : this()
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
				// Returning early on an equal value keeps notifications to real changes only.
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
				// Assigning BtMasterConnect again does nothing; any other value throws, so the
				// classifier stays tied to this class.
				if (value != BluetoothManagementLeaf.BtMasterConnect)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtMasterConnect");
				}
			}
		}

		////Equals--
		public virtual bool Equals(BluetoothManagementResponseLeafAttributeBtMasterConnect other)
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
			// Null and any other attribute type compare unequal; this type and its subclasses
			// reach the typed comparison.
			if (other != null && typeof(BluetoothManagementResponseLeafAttributeBtMasterConnect).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothManagementResponseLeafAttributeBtMasterConnect)other);
			}
			return false; // If any of them are NULL, no match.
		}
		////--Equals


		////Pack--
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// One byte after the base fields, matching GetSpecificByteLength and the single read
			// in UnpackClassifiedFields.
			writer.Write((byte)ReturnCode);
		}

		public BluetoothManagementResponseLeafAttributeBtMasterConnect CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeBtMasterConnect clone = new BluetoothManagementResponseLeafAttributeBtMasterConnect();
			// Only ReturnCode is copied by hand; the constructor provides the clone's Leaf.
			clone.ReturnCode = ReturnCode;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// This class adds exactly one byte, the return code.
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
// Assignment uses the property, so a code that differs from the current value raises
// PropertyChanged.
ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				// Any read exception is caught and handed to the unpacker with the field name and
				// stream; the result then comes from the unpacker.
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}
		////--Unpack.

		////Clone--
		public override object Clone()
		{
			// Forwards to CloneSpecific, so both cloning routes copy the same state.
			return CloneSpecific();
		}
		////--Clone
	}
//--<Manual>--
//--</Manual>--
}
