/*
 * Models the BtMasterScan request attribute with two one-byte payload fields, ScanMode and
 * Duration. The constructor sets both to zero values and fixes the Leaf classifier, which the
 * override guards. Every path handles the two fields in the same order, ScanMode then Duration:
 * Pack, UnpackClassifiedFields, WriteDescription, Equals and the descriptor list.
 * GetSpecificByteLength counts one byte for each field.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class BluetoothManagementRequestLeafAttributeBtMasterScan : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeBtMasterScan>, IHasByteLength
	{
		#region Properties
		private AcmBtScanMode scanMode;
		
		public AcmBtScanMode ScanMode
		{
			get { return scanMode; }
			set
			{
				// Returning early on an equal value means PropertyChanged fires only when the mode
				// actually changes.
				if (value == this.ScanMode)
					return;
				
				this.scanMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ScanMode"));
			}
		}

		private byte duration;
		
		public byte Duration
		{
			get { return duration; }
			set
			{
				if (value == this.Duration)
					return;
				
				this.duration = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Duration"));
			}
		}

		public override Selvorio.Host.Messages.ACM.BluetoothManagementLeaf Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if (value != BluetoothManagementLeaf.BtMasterScan)
					throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtMasterScan");
			}
		}

		#endregion

		#region Construction
		
		public BluetoothManagementRequestLeafAttributeBtMasterScan()
		{
			// default(AcmBtScanMode) is the enum's zero value, whether or not a named member has
			// that value.
			this.scanMode = default(AcmBtScanMode);
			this.duration = (byte)0;

			base.Leaf = BluetoothManagementLeaf.BtMasterScan;
		}

		public BluetoothManagementRequestLeafAttributeBtMasterScan(AcmBtScanMode scanMode, byte duration)
			: this()
		{
			// Assigned through the properties, so an argument equal to its zero default raises no
			// event.
			ScanMode = scanMode;
			Duration = duration;
		}

		#endregion
		
		#region IEquatable overloads

		public virtual bool Equals(BluetoothManagementRequestLeafAttributeBtMasterScan other)
		{
			if ((object) other == null)
				return false;
			
			return 
					base.Equals(other)
					&& this.ScanMode.Equals(other.ScanMode)
					&& this.Duration.Equals(other.Duration)
					;
		}

		public override bool Equals(BluetoothManagementRequestLeafAttribute other)
		{
			if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeBtMasterScan).IsAssignableFrom(other.GetType()))
				return Equals((BluetoothManagementRequestLeafAttributeBtMasterScan)other);

			return false;
		}

		#endregion
		
		#region PackableBase methods

		public override void Pack(IEndianBinaryWriter writer)
		{
			base.Pack(writer);
			// The enum is written as one byte through a cast; an AcmBtScanMode with numeric value
			// 2 and a Duration of 10 produce the bytes 02 0A after the base content.
			writer.Write((byte)this.ScanMode);
			writer.Write(this.Duration);
		}

		public BluetoothManagementRequestLeafAttributeBtMasterScan CloneSpecific()
		{
			BluetoothManagementRequestLeafAttributeBtMasterScan clone = new BluetoothManagementRequestLeafAttributeBtMasterScan();
			clone.ScanMode = this.ScanMode;
			clone.Duration = this.Duration;
			
			return clone;
		}

		#endregion

		#region PackableBase overloads

		protected override int GetSpecificByteLength()
		{
			// One byte for ScanMode plus one for Duration.
			return 
				(2)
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

			PrintableBase.PrintField("Scan Mode", this.ScanMode, builder, indent);
			PrintableBase.PrintField("Duration", this.Duration, builder, indent);
		}

		#endregion

		#region PackableBase implementation

		protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
		{
			PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

			// The cast accepts any byte, including values with no named AcmBtScanMode member;
			// because each field has its own try, a failed ScanMode read still lets Duration be
			// attempted.
			try { this.ScanMode = (AcmBtScanMode)reader.ReadByte(); }
			catch (Exception ex) { unpacker.HandleException(ex, "ScanMode", reader.BaseStream); }
			try { this.Duration = reader.ReadByte(); }
			catch (Exception ex) { unpacker.HandleException(ex, "Duration", reader.BaseStream); }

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
