/*
 * Describes the SendDataToHost indication attribute's own fields, Length and then Packet, to the
 * metadata framework. Each field descriptor reads through the attribute's properties, so the
 * framework sees the same values that Pack writes. Length is read-only and is tied to the packet's
 * size bounds.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;

#region EthernetDataManagementIndicationLeafAttributeSendDataToHostDescriptor Class

namespace Selvorio.Host.Messages.ACM {
  
  internal class _EthernetDataManagementIndicationLeafAttributeSendDataToHost_Descriptor : StructureDescriptor<EthernetDataManagementIndicationLeafAttributeSendDataToHost> {
    
    public _EthernetDataManagementIndicationLeafAttributeSendDataToHost_Descriptor() : base("EthernetDataManagementIndicationLeafAttributeSendDataToHost", "Ethernet Data Management Indication Leaf Attribute Send Data To Host", "", null) {
    }
    
    public override IEnumerable<IFieldDescriptor> GetFields() {
      return new IFieldDescriptor[] {
      new EthernetDataManagementIndicationLeafAttributeSendDataToHost_LengthFieldDescriptor(),
      new EthernetDataManagementIndicationLeafAttributeSendDataToHost_PacketFieldDescriptor()
      };
    }
  }
  
  internal class EthernetDataManagementIndicationLeafAttributeSendDataToHost_LengthFieldDescriptor : FieldDescriptor<ushort, EthernetDataManagementIndicationLeafAttributeSendDataToHost> {
    
    public EthernetDataManagementIndicationLeafAttributeSendDataToHost_LengthFieldDescriptor() : base("Length", "Length", "") {
    }
    
    public override bool CanSetValue {
      get {
        // Length is computed from the packet size and has no setter, so it is reported as
        // read-only.
        return false;
      }
    }
    
    public override ushort GetValue(EthernetDataManagementIndicationLeafAttributeSendDataToHost parent) {
      return parent.Length;
    }
  }
  
  internal class EthernetDataManagementIndicationLeafAttributeSendDataToHost_PacketFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, EthernetDataManagementIndicationLeafAttributeSendDataToHost> {
    
    public EthernetDataManagementIndicationLeafAttributeSendDataToHost_PacketFieldDescriptor() : base("Packet", "Packet", "") {
    }
    
    public override IListFieldInfo GetListInfo() {
      // Bounds the packet to 0 through 1518 bytes and links its size to the Length field, the
      // count written ahead of the bytes.
      return new ListFieldInfo<byte>(0, 1518, new EthernetDataManagementIndicationLeafAttributeSendDataToHost_LengthFieldDescriptor(), null);
    }
    
    public override System.Collections.Generic.IList<byte> GetValue(EthernetDataManagementIndicationLeafAttributeSendDataToHost parent) {
      return parent.Packet;
    }
    
    public override void SetValue(EthernetDataManagementIndicationLeafAttributeSendDataToHost parent, System.Collections.Generic.IList<byte> value) {
      // Assigns through the Packet setter, which rejects null and raises a change event only for a
      // different list.
      parent.Packet = value;
    }
  }
}
#endregion
