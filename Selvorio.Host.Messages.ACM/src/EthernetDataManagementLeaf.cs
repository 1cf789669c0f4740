using System;

#region EthernetDataManagementLeaf Enum

namespace Selvorio.Host.Messages.ACM {
  
  /// <summary>
  /// Ethernet Data Management Leaf② Terminal starts listetning respective data port. ③ After starting listening, Terminal sends indication primitive(Leaf Attribute) to Host.
  /// </summary>
  public enum EthernetDataManagementLeaf : byte {
    
    /// <summary>
    /// Ethernet Data Management Leaf:SendDataToWifi[0]
    /// </summary>
    SendDataToWifi = 0,
    
    /// <summary>
    /// Ethernet Data Management Leaf:SendDataToHost[1]
    /// </summary>
    SendDataToHost = 1,
  }
}
#endregion
