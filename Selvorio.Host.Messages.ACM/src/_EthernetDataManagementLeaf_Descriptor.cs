/*
 * Lists the two Leaf values for the metadata framework with their names, readable titles and byte
 * codes: 0 for SendDataToWifi and 1 for SendDataToHost. These codes are the bytes that Pack writes
 * and that StaticUnpack switches on.
 */
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;

#region EthernetDataManagementLeafDescriptor Class

namespace Selvorio.Host.Messages.ACM {
  internal class _EthernetDataManagementLeaf_Descriptor : EnumDescriptor<EthernetDataManagementLeaf, byte>, Selvorio.MetaStructure.Framework.IGetEntries {
    
    public _EthernetDataManagementLeaf_Descriptor() : base("EthernetDataManagementLeaf", "Ethernet Data Management Leaf", "", false) {
    }
    
    public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries() {
      return new EnumEntryDescriptor<byte>[] {
      new EnumEntryDescriptor<byte>("SendDataToWifi", "Send Data To Wifi", "", (byte)0, 0),
      new EnumEntryDescriptor<byte>("SendDataToHost", "Send Data To Host", "", (byte)1, 0)
      };
    }
    
    System.Collections.Generic.IEnumerable<IEnumEntryDescriptor> Selvorio.MetaStructure.Framework.IGetEntries.IGetEntries() {
      return this.GetEntries();
    }
  }
}
#endregion
