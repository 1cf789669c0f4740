/*
 * Describes the indication leaf attribute to the metadata framework as a structure classified by
 * its Leaf field. Leaf is passed as the classifier field and is also listed as the only common
 * field. The two subclasses are listed with the Leaf value that selects each, matching the
 * dispatch in StaticUnpack.
 */
using Selvorio.MetaStructure.Framework;

#region EthernetDataManagementIndicationLeafAttributeDescriptor Class

namespace Selvorio.Host.Messages.ACM {
  
  internal class _EthernetDataManagementIndicationLeafAttribute_Descriptor : ClassifiedStructureDescriptor<EthernetDataManagementIndicationLeafAttribute, EthernetDataManagementLeaf>,ICanGetSubStructurees {
    
    public _EthernetDataManagementIndicationLeafAttribute_Descriptor() : base("EthernetDataManagementIndicationLeafAttribute", "Ethernet Data Management Indication Leaf Attribute", "", null, new EthernetDataManagementIndicationLeafAttribute_LeafFieldDescriptor()) {
    }
    
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields() {
      return new IFieldDescriptor[] {
      new EthernetDataManagementIndicationLeafAttribute_LeafFieldDescriptor()
      };
    }
    
    public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<EthernetDataManagementLeaf>> GetSubStructures() {
      // The Default entry has no classifier value, so it stands for every value not listed;
      // SendDataToHost is tied to value 1.
      return new SubStructureDescriptor<EthernetDataManagementLeaf>[] {
      new SubStructureDescriptor<EthernetDataManagementLeaf>(typeof(EthernetDataManagementIndicationLeafAttributeDefault)),
      new SubStructureDescriptor<EthernetDataManagementLeaf>(typeof(EthernetDataManagementIndicationLeafAttributeSendDataToHost), EthernetDataManagementLeaf.SendDataToHost)
      };
    }
    
    System.Collections.Generic.IEnumerable<ISubStructureDescriptor> Selvorio.MetaStructure.Framework.ICanGetSubStructurees.IGetSubStructures() {
      return this.GetSubStructures();
    }
  }
  
  internal class EthernetDataManagementIndicationLeafAttribute_LeafFieldDescriptor : FieldDescriptor<EthernetDataManagementLeaf, EthernetDataManagementIndicationLeafAttribute> {
    
    public EthernetDataManagementIndicationLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "") {
    }
    
    public override EthernetDataManagementLeaf GetValue(EthernetDataManagementIndicationLeafAttribute parent) {
      // Reads through the Leaf property, so subclasses report their fixed value.
      return parent.Leaf;
    }
    
    public override void SetValue(EthernetDataManagementIndicationLeafAttribute parent, EthernetDataManagementLeaf value) {
      // Goes through the Leaf property, so on a SendDataToHost instance any other value throws.
      parent.Leaf = value;
    }
  }
}
#endregion
