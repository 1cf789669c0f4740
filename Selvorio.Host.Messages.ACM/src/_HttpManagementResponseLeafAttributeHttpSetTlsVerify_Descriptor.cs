/*
 * Describes HttpManagementResponseLeafAttributeHttpSetTlsVerify for the metadata framework with
 * one structure descriptor and one field descriptor for its return code. The field descriptor gets
 * and sets the value through the public ReturnCode property.
 */
namespace Selvorio.Host.Messages.ACM
{
	internal class _HttpManagementResponseLeafAttributeHttpSetTlsVerify_Descriptor : global::Selvorio.MetaStructure.Framework.StructureDescriptor<global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify>
	{
		public _HttpManagementResponseLeafAttributeHttpSetTlsVerify_Descriptor()
			: base("HttpManagementResponseLeafAttributeHttpSetTlsVerify", "HTTP Management Response Leaf Attribute HTTP Set TLS Verify ", "", null)
		{
		}

		/// <summary>
		/// Returns a fresh one-element array, since the attribute has a single payload field.
		/// </summary>
		public override global::System.Collections.Generic.IEnumerable<global::Selvorio.MetaStructure.Framework.IFieldDescriptor> GetFields()
		{
			return new global::Selvorio.MetaStructure.Framework.IFieldDescriptor[]
			{
				new HttpManagementResponseLeafAttributeHttpSetTlsVerify_ReturnCodeFieldDescriptor()
			};
		}
	}

	internal class HttpManagementResponseLeafAttributeHttpSetTlsVerify_ReturnCodeFieldDescriptor : global::Selvorio.MetaStructure.Framework.FieldDescriptor<global::Selvorio.Host.Messages.ACM.AcmReturnCode, global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify>
	{
		public HttpManagementResponseLeafAttributeHttpSetTlsVerify_ReturnCodeFieldDescriptor()
			: base("ReturnCode", "Return Code", "")
		{
		}

		public override global::Selvorio.Host.Messages.ACM.AcmReturnCode GetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify parent)
		{
			return parent.ReturnCode;
		}

		/// <summary>
		/// Goes through the property setter, so the change check and notification apply.
		/// </summary>
		public override void SetValue(global::Selvorio.Host.Messages.ACM.HttpManagementResponseLeafAttributeHttpSetTlsVerify parent, global::Selvorio.Host.Messages.ACM.AcmReturnCode value)
		{
			parent.ReturnCode = value;
		}
	}
}
