/*
 * Represents the reply to a SetN25DeviceName system management request, carrying one AcmReturnCode
 * on top of its base response type. Construction pins the leaf to SetN25DeviceName and the code to
 * Success. Serialization writes and reads the code as a single byte, and equality and description
 * call the base class first before adding that code. Two internal descriptors publish the type
 * name, display name and ReturnCode accessors.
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
	public class SystemManagementResponseLeafAttributeSetN25DeviceName : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSetN25DeviceName>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		
		public SystemManagementResponseLeafAttributeSetN25DeviceName ()
		{
			// Assigned to the field rather than the property, so constructing an instance raises
			// no PropertyChanged.
			returnCode = AcmReturnCode.Success;
			base.Leaf = SystemManagementLeaf.SetN25DeviceName;
		}
		
		public SystemManagementResponseLeafAttributeSetN25DeviceName (AcmReturnCode returnCode) : this ()
		{
			// Runs after this(), so Leaf is already set; passing Success raises no event, since
			// the setter sees no change.
			ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode {
			get {
				return returnCode;
			}
			set {
				// The early return keeps listeners from hearing about assignments that leave the
				// value as it was.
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
				if (value != SystemManagementLeaf.SetN25DeviceName) {
					throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from SetN25DeviceName");
				}
			}
		}
		
		public virtual bool Equals (SystemManagementResponseLeafAttributeSetN25DeviceName other)
		{
			if ((object)other == null) {
				return false;
			}
			// Both the base comparison and the return code must match; a null argument was already
			// rejected above.
			return base.Equals (other)
&& ReturnCode.Equals (other.ReturnCode);
		}
		
		public override bool Equals (SystemManagementResponseLeafAttribute other)
		{
			if ((object)other != null
&& typeof(SystemManagementResponseLeafAttributeSetN25DeviceName).IsAssignableFrom (other.GetType ())) {
				return Equals ((SystemManagementResponseLeafAttributeSetN25DeviceName)other);
			} else {
				return false;
			}
		}
		
		public override void Pack (IEndianBinaryWriter writer)
		{
			base.Pack (writer);
			writer.Write ((byte)ReturnCode);
		}
		
		public SystemManagementResponseLeafAttributeSetN25DeviceName CloneSpecific ()
		{
			// The new instance gets its leaf from the default constructor and its code from this
			// one; no other field is copied here.
			return new SystemManagementResponseLeafAttributeSetN25DeviceName() {
				ReturnCode = this.ReturnCode,
			};
		}
		
		protected override int GetSpecificByteLength ()
		{
			return 1;
		}
		
		/// <summary>
		/// Explicit interface member that forwards to GetByteLength, so callers holding only
		/// IHasByteLength get the same size.
		/// </summary>
		int Utilities.IHasByteLength.IGetByteLength ()
		{
			return GetByteLength ();
		}
		
		public override void WriteDescription (StringBuilder builder, string indent)
		{
			base.WriteDescription (builder, indent);
			PrintableBase.PrintField ("Return Code", ReturnCode, builder, indent);
		}
		
		protected override ValidatedUnpackResult UnpackClassifiedFields (IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker ();
			try {
				ReturnCode = (AcmReturnCode)reader.ReadByte ();
			} catch (Exception exception) {
				// If the read throws, ReturnCode keeps its previous value and the exception is
				// handed to the unpacker with the field name and stream.
				unpacker.HandleException (exception, "ReturnCode", reader.BaseStream);
			}
			return unpacker.Result;
		}
		
		public override object Clone ()
		{
			return CloneSpecific ();
		}
	}
	
	internal class _SystemManagementResponseLeafAttributeSetN25DeviceName_Descriptor
	: StructureDescriptor<SystemManagementResponseLeafAttributeSetN25DeviceName>
	{
		public _SystemManagementResponseLeafAttributeSetN25DeviceName_Descriptor ()
		: base ("SystemManagementResponseLeafAttributeSetN25DeviceName", "System Management Response Leaf Attribute Set N25 Device Name")
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields ()
		{
			return new IFieldDescriptor[] {
				new SystemManagementResponseLeafAttributeSetN25DeviceName_ReturnCodeFieldDescriptor ()
			};
		}
	}
	
	internal class SystemManagementResponseLeafAttributeSetN25DeviceName_ReturnCodeFieldDescriptor
	: FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeSetN25DeviceName>
	{
		public SystemManagementResponseLeafAttributeSetN25DeviceName_ReturnCodeFieldDescriptor () : base ("ReturnCode", "Return Code")
		{
		}
		
		public override AcmReturnCode GetValue (SystemManagementResponseLeafAttributeSetN25DeviceName parent)
		{
			return parent.ReturnCode;
		}
		
		public override void SetValue (SystemManagementResponseLeafAttributeSetN25DeviceName parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
