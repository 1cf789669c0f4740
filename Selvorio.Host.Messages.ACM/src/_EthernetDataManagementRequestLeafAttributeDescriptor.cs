/*
 * Describes the request leaf attribute to the metadata framework as a structure classified by
 * Leaf. Leaf is given as the classifier field and as the only common field. The two subclasses are
 * listed with the value that selects each, matching the request StaticUnpack.
 */
using Selvorio.MetaStructure.Framework;

#region EthernetDataManagementRequestLeafAttributeDescriptor Class

namespace Selvorio.Host.Messages.ACM {
  
  internal class _EthernetDataManagementRequestLeafAttribute_Descriptor : ClassifiedStructureDescriptor<EthernetDataManagementRequestLeafAttribute, EthernetDataManagementLeaf>,ICanGetSubStructurees {
    
    public _EthernetDataManagementRequestLeafAttribute_Descriptor() : base("EthernetDataManagementRequestLeafAttribute", "Ethernet Data Management Request Leaf Attribute ", "", null, new EthernetDataManagementRequestLeafAttribute_LeafFieldDescriptor()) {
    }
    
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields() {
      return new IFieldDescriptor[] {
      new EthernetDataManagementRequestLeafAttribute_LeafFieldDescriptor()
      };
    }
    
    public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<EthernetDataManagementLeaf>> GetSubStructures() {
      // The Default entry has no classifier value, so it covers every value not listed;
      // SendDataToWifi is tied to value 0.
      return new SubStructureDescriptor<EthernetDataManagementLeaf>[] {
      new SubStructureDescriptor<EthernetDataManagementLeaf>(typeof(EthernetDataManagementRequestLeafAttributeDefault)),
      new SubStructureDescriptor<EthernetDataManagementLeaf>(typeof(EthernetDataManagementRequestLeafAttributeSendDataToWifi), EthernetDataManagementLeaf.SendDataToWifi)
      };
    }
    
    System.Collections.Generic.IEnumerable<ISubStructureDescriptor> Selvorio.MetaStructure.Framework.ICanGetSubStructurees.IGetSubStructures() {
      return this.GetSubStructures();
    }
  }
  
  internal class EthernetDataManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<EthernetDataManagementLeaf, EthernetDataManagementRequestLeafAttribute> {
    
    public EthernetDataManagementRequestLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "") {
    }
    
    public override EthernetDataManagementLeaf GetValue(EthernetDataManagementRequestLeafAttribute parent) {
      // Reads through the Leaf property, so subclasses report their fixed value.
      return parent.Leaf;
    }
    
    public override void SetValue(EthernetDataManagementRequestLeafAttribute parent, EthernetDataManagementLeaf value) {
      // Uses the Leaf property, so on a SendDataToWifi instance any value other than 0 throws.
      parent.Leaf = value;
    }
  }
}
#endregion
