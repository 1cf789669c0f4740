/*
 * Represents an indication leaf attribute whose Leaf value has no dedicated subclass, so it
 * carries nothing beyond the Leaf byte. It packs, prints and measures exactly as the base class
 * does. The base StaticUnpack creates it for every Leaf value other than SendDataToHost.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Text;
using Utilities;

#region EthernetDataManagementIndicationLeafAttributeDefault Class

namespace Selvorio.Host.Messages.ACM {
  public class EthernetDataManagementIndicationLeafAttributeDefault : EthernetDataManagementIndicationLeafAttribute, IEquatable<EthernetDataManagementIndicationLeafAttributeDefault>, IHasByteLength {
    
    public EthernetDataManagementIndicationLeafAttributeDefault() : base() {
      // This is the same value the base constructor already set, so no change event is raised
      // here.
      base.Leaf = EthernetDataManagementLeaf.SendDataToWifi;
    }
    
    public virtual bool Equals(EthernetDataManagementIndicationLeafAttributeDefault other) {
      if ((object)other == null) 
        return false;
      return base.Equals(other);
    }
    
    public override bool Equals(EthernetDataManagementIndicationLeafAttribute other) {
      // Only a Default instance or a subtype of it can be equal; a SendDataToHost attribute with
      // the same Leaf is not.
      if (((other != null) 
            && typeof(EthernetDataManagementIndicationLeafAttributeDefault).IsAssignableFrom(other.GetType()))) 
        return this.Equals(((EthernetDataManagementIndicationLeafAttributeDefault)(other)));
      else
        return false;
    }
    
    public override void Pack(IEndianBinaryWriter writer) {
      base.Pack(writer);
    }
    
    public EthernetDataManagementIndicationLeafAttributeDefault CloneSpecific() {
      EthernetDataManagementIndicationLeafAttributeDefault result = new EthernetDataManagementIndicationLeafAttributeDefault();
      // Leaf is copied so that a raw unpacked value, such as 5, survives cloning.
      result.Leaf = this.Leaf;
      return result;
    }
    
    protected override int GetSpecificByteLength() {
      // No bytes follow Leaf, so the whole attribute is one byte long.
      return 0;
    }
    
    int Utilities.IHasByteLength.IGetByteLength() {
      return GetByteLength();
    }
    
    public override void WriteDescription(System.Text.StringBuilder builder, string indent) {
      base.WriteDescription(builder, indent);
    }
    
    protected override Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
      // Reads nothing and returns an empty result, leaving the stream just after the Leaf byte.
      Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
      return unpacker.Result;
    }
    
    public override object Clone() {
      return this.CloneSpecific();
    }
  }
}
#endregion
