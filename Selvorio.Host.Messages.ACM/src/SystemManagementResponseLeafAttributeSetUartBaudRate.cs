/*
 * Carries the result of a SetUartBaudRate system management request as one AcmReturnCode layered
 * on the base response attribute. The leaf is set once in the constructor, and its setter refuses
 * any other value, so the classifier cannot be switched afterwards through Leaf. Packing appends
 * the code as one byte, and unpacking reads it back and routes read errors to the unpacker. The
 * descriptors expose the field for name-based access.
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
	public class SystemManagementResponseLeafAttributeSetUartBaudRate : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSetUartBaudRate>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		
		public SystemManagementResponseLeafAttributeSetUartBaudRate ()
		{
			returnCode = AcmReturnCode.Success;
			// Bypasses the overriding Leaf setter, which accepts SetUartBaudRate without storing
			// it.
			base.Leaf = SystemManagementLeaf.SetUartBaudRate;
		}
		
		public SystemManagementResponseLeafAttributeSetUartBaudRate (AcmReturnCode returnCode) : this ()
		{
			// Because this runs through the property after this(), a non-Success code raises one
			// PropertyChanged during construction.
			ReturnCode = returnCode;
		}
		
		public AcmReturnCode ReturnCode {
			get {
				return returnCode;
			}
			set {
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
				// Throws for any leaf other than SetUartBaudRate; matching assignments do nothing.
				if (value != SystemManagementLeaf.SetUartBaudRate) {
					throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from SetUartBaudRate");
				}
			}
		}
		
		public virtual bool Equals (SystemManagementResponseLeafAttributeSetUartBaudRate other)
		{
			if ((object)other == null) {
				return false;
			}
			return base.Equals (other)
&& ReturnCode.Equals (other.ReturnCode);
		}
		
		public override bool Equals (SystemManagementResponseLeafAttribute other)
		{
			// Returns false for null and for any object that is not this type or a subclass of it.
			if ((object)other != null
&& typeof(SystemManagementResponseLeafAttributeSetUartBaudRate).IsAssignableFrom (other.GetType ())) {
				return Equals ((SystemManagementResponseLeafAttributeSetUartBaudRate)other);
			} else {
				return false;
			}
		}
		
		public override void Pack (IEndianBinaryWriter writer)
		{
			// Base fields are written first; the code byte follows.
			base.Pack (writer);
			writer.Write ((byte)ReturnCode);
		}
		
		public SystemManagementResponseLeafAttributeSetUartBaudRate CloneSpecific ()
		{
			// Builds through the default constructor, so the clone carries SetUartBaudRate as its
			// leaf and the source's code.
			return new SystemManagementResponseLeafAttributeSetUartBaudRate() {
				ReturnCode = this.ReturnCode,
			};
		}
		
		protected override int GetSpecificByteLength ()
		{
			return 1;
		}
		
		int Utilities.IHasByteLength.IGetByteLength ()
		{
			return GetByteLength ();
		}
		
		public override void WriteDescription (StringBuilder builder, string indent)
		{
			// Base output comes first, then the Return Code field at the caller's indent.
			base.WriteDescription (builder, indent);
			PrintableBase.PrintField ("Return Code", ReturnCode, builder, indent);
		}
		
		protected override ValidatedUnpackResult UnpackClassifiedFields (IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker ();
			try {
				// Reads exactly one byte; the cast accepts any byte value without checking it
				// against the AcmReturnCode members.
				ReturnCode = (AcmReturnCode)reader.ReadByte ();
			} catch (Exception exception) {
				// Exceptions from the read are caught here and passed to the unpacker with the
				// field name and stream.
				unpacker.HandleException (exception, "ReturnCode", reader.BaseStream);
			}
			return unpacker.Result;
		}
		
		public override object Clone ()
		{
			return CloneSpecific ();
		}
	}
	
	internal class _SystemManagementResponseLeafAttributeSetUartBaudRate_Descriptor
	: StructureDescriptor<SystemManagementResponseLeafAttributeSetUartBaudRate>
	{
		public _SystemManagementResponseLeafAttributeSetUartBaudRate_Descriptor ()
		: base ("SystemManagementResponseLeafAttributeSetUartBaudRate", "System Management Response Leaf Attribute Set Uart Baud Rate")
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields ()
		{
			return new IFieldDescriptor[] {
				new SystemManagementResponseLeafAttributeSetUartBaudRate_ReturnCodeFieldDescriptor ()
			};
		}
	}
	
	internal class SystemManagementResponseLeafAttributeSetUartBaudRate_ReturnCodeFieldDescriptor
	: FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeSetUartBaudRate>
	{
		public SystemManagementResponseLeafAttributeSetUartBaudRate_ReturnCodeFieldDescriptor () : base ("ReturnCode", "Return Code")
		{
		}
		
		public override AcmReturnCode GetValue (SystemManagementResponseLeafAttributeSetUartBaudRate parent)
		{
			return parent.ReturnCode;
		}
		
		public override void SetValue (SystemManagementResponseLeafAttributeSetUartBaudRate parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
