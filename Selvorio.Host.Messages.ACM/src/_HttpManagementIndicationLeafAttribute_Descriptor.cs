/*
 * Classified descriptor for the indication attribute hierarchy. Leaf is the common field, and the
 * subtypes are a Default type with no classifier value and an HttpReceivePacketIndication type
 * bound to that value, which matches StaticUnpack's choice.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
    using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	
	internal class _HttpManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<HttpManagementIndicationLeafAttribute, HttpManagementLeaf>, ICanGetSubStructurees
	{
		public _HttpManagementIndicationLeafAttribute_Descriptor()
			:base("HttpManagementIndicationLeafAttribute", "HTTP Management Indication Leaf Attribute", "", null, new HttpManagementIndicationLeafAttribute_LeafFieldDescriptor())
		{
		}

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] 
			{
				new HttpManagementIndicationLeafAttribute_LeafFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Only HttpReceivePacketIndication gets its own type here; every other Leaf value, HttpGet
		/// included, maps to Default.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<HttpManagementLeaf>> GetSubStructures()
		{
			return new SubStructureDescriptor<HttpManagementLeaf>[] 
			{
				new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementIndicationLeafAttributeDefault)),
				new SubStructureDescriptor<HttpManagementLeaf>(typeof(HttpManagementIndicationLeafAttributeHttpReceivePacketIndication),HttpManagementLeaf.HttpReceivePacketIndication)
			};
		}

		IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
		{ return GetSubStructures(); }
	}

	internal class HttpManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<HttpManagementLeaf, HttpManagementIndicationLeafAttribute>
	{
		public HttpManagementIndicationLeafAttribute_LeafFieldDescriptor()
			:base("Leaf", "Leaf", "")
		{
		}

		public override HttpManagementLeaf GetValue(HttpManagementIndicationLeafAttribute parent)
		{
			return parent.Leaf;
		}

		/// <summary>
		/// Sets through the Leaf property, so PropertyChanged fires when the value changes.
		/// </summary>
		public override void SetValue(HttpManagementIndicationLeafAttribute parent, HttpManagementLeaf value)
		{
			parent.Leaf = value;
		}
	}
}
