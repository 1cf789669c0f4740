/*
 * Classified descriptor for the response attribute hierarchy. Leaf is listed as the common field,
 * and the subtypes are given as a Default type with no classifier value and a SendDataToWifi type
 * bound to that value. This mirrors the dispatch in StaticUnpack.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
    using System.Collections.Generic;
	using Selvorio.MetaStructure.Framework;
	
	internal class _EthernetDataManagementResponseLeafAttribute_Descriptor : ClassifiedStructureDescriptor<EthernetDataManagementResponseLeafAttribute, EthernetDataManagementLeaf>, ICanGetSubStructurees
	{
		public _EthernetDataManagementResponseLeafAttribute_Descriptor()
			:base("EthernetDataManagementResponseLeafAttribute", "Ethernet Data Management Response Leaf Attribute", "", null, new EthernetDataManagementResponseLeafAttribute_LeafFieldDescriptor())
		{
		}

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] 
			{
				new EthernetDataManagementResponseLeafAttribute_LeafFieldDescriptor()
			};
		}
		
		/// <summary>
		/// Default is registered without a classifier value, while SendDataToWifi is bound to
		/// EthernetDataManagementLeaf.SendDataToWifi.
		/// </summary>
		public override IEnumerable<SubStructureDescriptor<EthernetDataManagementLeaf>> GetSubStructures()
		{
			return new SubStructureDescriptor<EthernetDataManagementLeaf>[] 
			{
				new SubStructureDescriptor<EthernetDataManagementLeaf>(typeof(EthernetDataManagementResponseLeafAttributeDefault)),
				new SubStructureDescriptor<EthernetDataManagementLeaf>(typeof(EthernetDataManagementResponseLeafAttributeSendDataToWifi),EthernetDataManagementLeaf.SendDataToWifi)
			};
		}

		/// <summary>
		/// Returns the same list as GetSubStructures, for callers that use the interface.
		/// </summary>
		IEnumerable<ISubStructureDescriptor> ICanGetSubStructurees.IGetSubStructures()
		{ return GetSubStructures(); }
	}

	internal class EthernetDataManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<EthernetDataManagementLeaf, EthernetDataManagementResponseLeafAttribute>
	{
		public EthernetDataManagementResponseLeafAttribute_LeafFieldDescriptor()
			:base("Leaf", "Leaf", "")
		{
		}

		public override EthernetDataManagementLeaf GetValue(EthernetDataManagementResponseLeafAttribute parent)
		{
			return parent.Leaf;
		}

		/// <summary>
		/// On a SendDataToWifi instance any value other than SendDataToWifi makes the Leaf setter
		/// throw.
		/// </summary>
		public override void SetValue(EthernetDataManagementResponseLeafAttribute parent, EthernetDataManagementLeaf value)
		{
			parent.Leaf = value;
		}
	}
}
