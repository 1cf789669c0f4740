/*
 * Describes the answer to a SetPowerSaveConfiguration request in the system management message
 * set, adding a return code to the base response. The code starts as Success, is serialized as one
 * byte after the base fields, and is read back from that byte by UnpackClassifiedFields. Clone and
 * CloneSpecific return a fresh instance carrying the same code, and the descriptor classes let the
 * framework find the ReturnCode field by name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
	public class SystemManagementResponseLeafAttributeSetPowerSaveConfiguration : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSetPowerSaveConfiguration>, IHasByteLength
	{
		/// <summary>
		/// Starts as Success; changes after construction go through ReturnCode so PropertyChanged
		/// is raised.
		/// </summary>
		private AcmReturnCode returnCode;
		
		public SystemManagementResponseLeafAttributeSetPowerSaveConfiguration ()
		{
			returnCode = AcmReturnCode.Success;
			base.Leaf = SystemManagementLeaf.SetPowerSaveConfiguration;
		}
		
		public SystemManagementResponseLeafAttributeSetPowerSaveConfiguration (AcmReturnCode returnCode) : this ()
		{
			ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode {
			get {
				return returnCode;
			}
			set {
				// Compares against the current value first, so setting the same code twice
				// notifies at most once.
				if (value == ReturnCode) {
					return;
				}
				returnCode = value;
				OnPropertyChanged (new PropertyChangedEventArgs ("ReturnCode"));
			}
		}
		
		public override SystemManagementLeaf Leaf {
			get {
				return base.Leaf;
			}
			set {
				// Only SetPowerSaveConfiguration passes, and even that value is not stored, since
				// base.Leaf was set in the constructor.
				if (value != SystemManagementLeaf.SetPowerSaveConfiguration) {
					throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from SetPowerSaveConfiguration");
				}
			}
		}
		
		public virtual bool Equals (SystemManagementResponseLeafAttributeSetPowerSaveConfiguration other)
		{
			if ((object)other == null) {
				return false;
			}
			return base.Equals (other)
&& ReturnCode.Equals (other.ReturnCode);
		}
		
		public override bool Equals (SystemManagementResponseLeafAttribute other)
		{
			if ((object)other != null
&& typeof(SystemManagementResponseLeafAttributeSetPowerSaveConfiguration).IsAssignableFrom (other.GetType ())) {
				// The cast succeeds because IsAssignableFrom has confirmed the runtime type.
				return Equals ((SystemManagementResponseLeafAttributeSetPowerSaveConfiguration)other);
			} else {
				return false;
			}
		}
		
		public override void Pack (IEndianBinaryWriter writer)
		{
			base.Pack (writer);
			// The code is cast to a byte, so exactly one byte is added after what base.Pack
			// writes.
			writer.Write ((byte)ReturnCode);
		}
		
		public SystemManagementResponseLeafAttributeSetPowerSaveConfiguration CloneSpecific ()
		{
			return new SystemManagementResponseLeafAttributeSetPowerSaveConfiguration() {
				ReturnCode = this.ReturnCode,
			};
		}
		
		protected override int GetSpecificByteLength ()
		{
			// One byte for ReturnCode, the same count Pack writes and UnpackClassifiedFields
			// reads.
			return 1;
		}
		
		int Utilities.IHasByteLength.IGetByteLength ()
		{
			return GetByteLength ();
		}
		
		public override void WriteDescription (StringBuilder builder, string indent)
		{
			base.WriteDescription (builder, indent);
			// Adds the code under the label Return Code after the base description, with the same
			// indent.
			PrintableBase.PrintField ("Return Code", ReturnCode, builder, indent);
		}
		
		protected override ValidatedUnpackResult UnpackClassifiedFields (IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker ();
			try {
				// The byte is cast straight to the enum; undefined values are not rejected here.
				ReturnCode = (AcmReturnCode)reader.ReadByte ();
			} catch (Exception exception) {
				unpacker.HandleException (exception, "ReturnCode", reader.BaseStream);
			}
			return unpacker.Result;
		}
		
		public override object Clone ()
		{
			return CloneSpecific ();
		}
	}
	
	internal class _SystemManagementResponseLeafAttributeSetPowerSaveConfiguration_Descriptor
	: StructureDescriptor<SystemManagementResponseLeafAttributeSetPowerSaveConfiguration>
	{
		public _SystemManagementResponseLeafAttributeSetPowerSaveConfiguration_Descriptor ()
		: base ("SystemManagementResponseLeafAttributeSetPowerSaveConfiguration", "System Management Response Leaf Attribute Set Power Save Configuration")
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields ()
		{
			// A single entry, because ReturnCode is the one field this type adds.
			return new IFieldDescriptor[] {
				new SystemManagementResponseLeafAttributeSetPowerSaveConfiguration_ReturnCodeFieldDescriptor ()
			};
		}
	}
	
	internal class SystemManagementResponseLeafAttributeSetPowerSaveConfiguration_ReturnCodeFieldDescriptor
	: FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeSetPowerSaveConfiguration>
	{
		public SystemManagementResponseLeafAttributeSetPowerSaveConfiguration_ReturnCodeFieldDescriptor () : base ("ReturnCode", "Return Code")
		{
		}
		
		public override AcmReturnCode GetValue (SystemManagementResponseLeafAttributeSetPowerSaveConfiguration parent)
		{
			return parent.ReturnCode;
		}
		
		public override void SetValue (SystemManagementResponseLeafAttributeSetPowerSaveConfiguration parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
