/*
 * Represents the response to a SoftwareReset system management request, a base response attribute
 * plus one AcmReturnCode. A new instance has leaf SoftwareReset and code Success. Pack writes the
 * code and UnpackClassifiedFields reads it as a single byte, which GetSpecificByteLength reports.
 * Equality requires a compatible runtime type, the base comparison and equal codes, and the
 * descriptors give the framework named access to ReturnCode.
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
	public class SystemManagementResponseLeafAttributeSoftwareReset : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSoftwareReset>, IHasByteLength
	{
		/// <summary>
		/// Written directly in the constructor; later updates use the ReturnCode setter so events
		/// fire.
		/// </summary>
		private AcmReturnCode returnCode;
		
		public SystemManagementResponseLeafAttributeSoftwareReset ()
		{
			returnCode = AcmReturnCode.Success;
			// Assigns through base.Leaf, since the overriding setter below checks the value but
			// never stores it.
			base.Leaf = SystemManagementLeaf.SoftwareReset;
		}
		
		public SystemManagementResponseLeafAttributeSoftwareReset (AcmReturnCode returnCode) : this ()
		{
			ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode {
			get {
				return returnCode;
			}
			set {
				// No event is raised when the new code equals the current one.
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
				if (value != SystemManagementLeaf.SoftwareReset) {
					// Rejects every leaf except SoftwareReset, so the classifier cannot be
					// switched through this property.
					throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from SoftwareReset");
				}
			}
		}
		
		public virtual bool Equals (SystemManagementResponseLeafAttributeSoftwareReset other)
		{
			if ((object)other == null) {
				return false;
			}
			return base.Equals (other)
&& ReturnCode.Equals (other.ReturnCode);
		}
		
		public override bool Equals (SystemManagementResponseLeafAttribute other)
		{
			// Null and unrelated types give false; a SoftwareReset response goes on to the typed
			// overload.
			if ((object)other != null
&& typeof(SystemManagementResponseLeafAttributeSoftwareReset).IsAssignableFrom (other.GetType ())) {
				return Equals ((SystemManagementResponseLeafAttributeSoftwareReset)other);
			} else {
				return false;
			}
		}
		
		public override void Pack (IEndianBinaryWriter writer)
		{
			// Writes the base part and then one byte for the code, matching the 1 returned by
			// GetSpecificByteLength.
			base.Pack (writer);
			writer.Write ((byte)ReturnCode);
		}
		
		public SystemManagementResponseLeafAttributeSoftwareReset CloneSpecific ()
		{
			return new SystemManagementResponseLeafAttributeSoftwareReset() {
				ReturnCode = this.ReturnCode,
			};
		}
		
		protected override int GetSpecificByteLength ()
		{
			return 1;
		}
		
		int Utilities.IHasByteLength.IGetByteLength ()
		{
			// Forwards to GetByteLength so the interface and the class report the same size.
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
				// On failure, ReturnCode keeps its earlier value and the exception goes to the
				// unpacker, whose Result is returned.
				unpacker.HandleException (exception, "ReturnCode", reader.BaseStream);
			}
			return unpacker.Result;
		}
		
		public override object Clone ()
		{
			// Returns the typed copy from CloneSpecific as object, a new instance with the same
			// code.
			return CloneSpecific ();
		}
	}
	
	internal class _SystemManagementResponseLeafAttributeSoftwareReset_Descriptor
	: StructureDescriptor<SystemManagementResponseLeafAttributeSoftwareReset>
	{
		public _SystemManagementResponseLeafAttributeSoftwareReset_Descriptor ()
		: base ("SystemManagementResponseLeafAttributeSoftwareReset", "System Management Response Leaf Attribute Software Reset")
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields ()
		{
			return new IFieldDescriptor[] {
				new SystemManagementResponseLeafAttributeSoftwareReset_ReturnCodeFieldDescriptor ()
			};
		}
	}
	
	internal class SystemManagementResponseLeafAttributeSoftwareReset_ReturnCodeFieldDescriptor
	: FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeSoftwareReset>
	{
		public SystemManagementResponseLeafAttributeSoftwareReset_ReturnCodeFieldDescriptor () : base ("ReturnCode", "Return Code")
		{
		}
		
		public override AcmReturnCode GetValue (SystemManagementResponseLeafAttributeSoftwareReset parent)
		{
			return parent.ReturnCode;
		}
		
		public override void SetValue (SystemManagementResponseLeafAttributeSoftwareReset parent, AcmReturnCode value)
		{
			// Setting through the property keeps change notification for writes made by
			// descriptors.
			parent.ReturnCode = value;
		}
	}
}
