/*
 * Models the response to an AcmTmSwitchGpioSet leaf request, which carries only a return code. The
 * constructor fixes the Leaf classifier through the base setter, and the overridden Leaf setter
 * rejects any other value afterwards. Pack writes the base part and then the return code as one
 * byte, UnpackClassifiedFields reads that byte back, and GetSpecificByteLength reports the same
 * single byte, so these three must change together. ReturnCode raises a property-change event only
 * when its value actually differs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet : BluetoothManagementResponseLeafAttribute, IEquatable<BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet>, IHasByteLength
	{
		/// <summary>
		/// Backing field for ReturnCode; it holds Success until something else is assigned.
		/// </summary>
		private AcmReturnCode returnCode;

		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet()
		{
			returnCode = AcmReturnCode.Success;
// Assigning through base.Leaf bypasses this class's setter, which only checks and never stores, so
// this is where the classifier gets its value.
base.Leaf = BluetoothManagementLeaf.AcmTmSwitchGpioSet;
		}

		/// <summary>
		/// Chains to the default constructor first so Leaf and the Success default are set; passing
		/// Success therefore raises no change event.
		/// </summary>
		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet(AcmReturnCode returnCode) : this()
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
				// An equal value returns early, so assigning the same code twice raises no
				// PropertyChanged event.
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
			// Only the classifier already held is accepted and nothing is stored; any other leaf
			// throws, so the type and its leaf value cannot disagree.
			set
			{
				if (value != BluetoothManagementLeaf.AcmTmSwitchGpioSet)
				{
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from AcmTmSwitchGpioSet");
				}
			}
		}

		////Equals--
		public virtual bool Equals(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet other)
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
		
		/// <summary>
		/// Accepts this type or any subclass; null or any other leaf attribute type returns false
		/// before the typed comparison runs.
		/// </summary>
		public override bool Equals(BluetoothManagementResponseLeafAttribute other)
		{
			if (other != null && typeof(BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet).IsAssignableFrom(other.GetType()))
			{
				return Equals((BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet)other);
			}
			return false; // If any of them are NULL, no match.
		}
		////--Equals


		////Pack--
		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The return code is narrowed to a single byte after the base fields, matching the one
			// byte read back in UnpackClassifiedFields.
			writer.Write((byte)ReturnCode);
		}

		public BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet CloneSpecific()
		{
			BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet clone = new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet();
			// Only ReturnCode is copied explicitly; the clone's Leaf comes from its own
			// constructor.
			clone.ReturnCode = ReturnCode;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// Counts only the one byte this class adds for ReturnCode.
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
// Assigned through the property, so a decoded code that differs from the current one raises
// PropertyChanged.
ReturnCode = (AcmReturnCode)reader.ReadByte();
			}
			catch (Exception ex)
			{
				// The exception is caught and handed to the unpacker with the field name and the
				// stream; the method then returns whatever result the unpacker holds.
				unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
			}

			return unpacker.Result;
		}
		////--Unpack.

		////Clone--
		public override object Clone()
		{
			// Delegates to CloneSpecific so both cloning paths produce the same copy.
			return CloneSpecific();
		}
		////--Clone
	}
//--<Manual>--
//--</Manual>--
}
