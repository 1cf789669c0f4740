/*
 * Holds the response to a SetLogLevel system management request: a single return code, Success by
 * default, under a leaf value fixed at construction. Pack emits the base fields and then the code
 * as one byte, UnpackClassifiedFields reads that byte back, and GetSpecificByteLength reports it,
 * so the three must stay in step. The descriptor classes expose the type and its field by name for
 * the metadata framework.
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
	public class SystemManagementResponseLeafAttributeSetLogLevel : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeSetLogLevel>, IHasByteLength
	{
		private AcmReturnCode returnCode;
		
		public SystemManagementResponseLeafAttributeSetLogLevel ()
		{
			returnCode = AcmReturnCode.Success;
			// Uses base.Leaf because the overriding setter below stores nothing; it merely rejects
			// leaves other than SetLogLevel.
			base.Leaf = SystemManagementLeaf.SetLogLevel;
		}
		
		public SystemManagementResponseLeafAttributeSetLogLevel (AcmReturnCode returnCode) : this ()
		{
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
				// Reassigning SetLogLevel is a silent no-op and any other leaf throws, so the
				// classifier cannot be changed through this property.
				if (value != SystemManagementLeaf.SetLogLevel) {
					throw new MetaStructureFrameworkOperationException ("Classifier value cannot be changed from SetLogLevel");
				}
			}
		}
		
		public virtual bool Equals (SystemManagementResponseLeafAttributeSetLogLevel other)
		{
			if ((object)other == null) {
				return false;
			}
			return base.Equals (other)
&& ReturnCode.Equals (other.ReturnCode);
		}
		
		public override bool Equals (SystemManagementResponseLeafAttribute other)
		{
			// A response for another leaf, say SetUartBaudRate, fails this type test and compares
			// unequal even if both codes are Success.
			if ((object)other != null
&& typeof(SystemManagementResponseLeafAttributeSetLogLevel).IsAssignableFrom (other.GetType ())) {
				return Equals ((SystemManagementResponseLeafAttributeSetLogLevel)other);
			} else {
				return false;
			}
		}
		
		public override void Pack (IEndianBinaryWriter writer)
		{
			base.Pack (writer);
			// One byte follows the base fields; GetSpecificByteLength returns 1 to match.
			writer.Write ((byte)ReturnCode);
		}
		
		public SystemManagementResponseLeafAttributeSetLogLevel CloneSpecific ()
		{
			return new SystemManagementResponseLeafAttributeSetLogLevel () { ReturnCode = this.ReturnCode,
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
			base.WriteDescription (builder, indent);
			PrintableBase.PrintField ("Return Code", ReturnCode, builder, indent);
		}
		
		protected override ValidatedUnpackResult UnpackClassifiedFields (IEndianBinaryReader reader)
		{
			var unpacker = new PackableBase.Unpacker ();
			try {
				// Casting does not validate the byte, so a value outside the defined AcmReturnCode
				// members is kept unchanged.
				ReturnCode = (AcmReturnCode)reader.ReadByte ();
			} catch (Exception exception) {
				// Any exception from the read goes to the unpacker with the field name and stream,
				// and the unpacker's Result is what the caller receives.
				unpacker.HandleException (exception, "ReturnCode", reader.BaseStream);
			}
			return unpacker.Result;
		}
		
		public override object Clone ()
		{
			return CloneSpecific ();
		}
	}
	
	internal class _SystemManagementResponseLeafAttributeSetLogLevel_Descriptor
	: StructureDescriptor<SystemManagementResponseLeafAttributeSetLogLevel>
	{
		public _SystemManagementResponseLeafAttributeSetLogLevel_Descriptor ()
		: base ("SystemManagementResponseLeafAttributeSetLogLevel", "System Management Response Leaf Attribute Set Log Level")
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields ()
		{
			return new IFieldDescriptor[] {
				new SystemManagementResponseLeafAttributeSetLogLevel_ReturnCodeFieldDescriptor ()
			};
		}
	}
	
	internal class SystemManagementResponseLeafAttributeSetLogLevel_ReturnCodeFieldDescriptor
	: FieldDescriptor<AcmReturnCode, SystemManagementResponseLeafAttributeSetLogLevel>
	{
		public SystemManagementResponseLeafAttributeSetLogLevel_ReturnCodeFieldDescriptor () : base ("ReturnCode", "Return Code")
		{
		}
		
		public override AcmReturnCode GetValue (SystemManagementResponseLeafAttributeSetLogLevel parent)
		{
			return parent.ReturnCode;
		}
		
		/// <summary>
		/// Sets through the property, so a real change raises PropertyChanged and an equal value is
		/// ignored.
		/// </summary>
		public override void SetValue (SystemManagementResponseLeafAttributeSetLogLevel parent, AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
