/*
 * Models the request attribute for the AcmTmSwitchGpioSet leaf, whose whole payload is one byte,
 * GpioNumber. The constructor fixes the inherited Leaf classifier, and the overridden Leaf setter
 * refuses any other value afterwards. Pack, UnpackClassifiedFields and GetSpecificByteLength must
 * stay in step, because each one writes, reads or counts that same single byte after the base
 * class's part. Equality, cloning and WriteDescription each handle the base part first and then
 * GpioNumber.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet>, IHasByteLength
	{
		#region Properties
		private byte gpioNumber;
		
		public byte GpioNumber
		{
			get { return gpioNumber; }
			set
			{
				// Assigning the current value returns early, so PropertyChanged fires only on a
				// real change; setting 5 twice raises one event.
				if (value == this.GpioNumber)
					return;
				
				this.gpioNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GpioNumber"));
			}
		}

		public override Selvorio.Host.Messages.ACM.BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			// Setting the same leaf again is accepted and does nothing; any other leaf throws, so
			// an instance can never be reclassified.
			set
			{
				if (value != BluetoothManagementLeaf.AcmTmSwitchGpioSet)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from AcmTmSwitchGpioSet");
			}
		}

		#endregion

		#region Construction
		
		public BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet()
		{
			this.gpioNumber = (byte)0;

			// Writes the classifier through base.Leaf, which skips this class's guarded setter.
			base.Leaf = BluetoothManagementLeaf.AcmTmSwitchGpioSet;
		}

		public BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet(byte gpioNumber)
			: this()
		{
			// Goes through the property, so after this() has stored 0, an argument of 0 raises no
			// PropertyChanged while 7 raises one.
			GpioNumber = gpioNumber;
		}

		#endregion
		
		#region IEquatable overloads

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet other)
		{
			if ((object) other == null)
				return false;
			
			return 
					base.Equals(other)
					&& this.GpioNumber.Equals(other.GpioNumber)
					;
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			// IsAssignableFrom accepts this type and any subclass of it; any other leaf attribute,
			// and null, compare unequal.
			if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet).IsAssignableFrom(other.GetType()))
				return Equals((BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet)other);

			return false;
		}

		#endregion
		
		#region PackableBase methods

		public override void Pack(IEndianBinaryWriter writer)
		{
			// Base content goes first; the byte written here must match what
			// UnpackClassifiedFields reads and the 1 counted by GetSpecificByteLength.
			base.Pack(writer);
			writer.Write(this.GpioNumber);
		}

		public BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet CloneSpecific()
		{
			BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet clone = new BluetoothManagementRequestLeafAttributeAcmTmSwitchGpioSet();
			clone.GpioNumber = this.GpioNumber;
			
			return clone;
		}

		#endregion

		#region PackableBase overloads

		protected override int GetSpecificByteLength()
		{
			return 
				(1)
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

			PrintableBase.PrintField("Gpio Number", this.GpioNumber, builder, indent);
		}

		#endregion

		#region PackableBase implementation

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			// The read sits in its own try, so a failure is recorded by the Unpacker with the
			// field name and the stream instead of propagating; the outcome is returned as
			// unpacker.Result.
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

			try { this.GpioNumber = reader.ReadByte(); }
			catch (Exception ex) { unpacker.HandleException(ex, "GpioNumber", reader.BaseStream); }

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
