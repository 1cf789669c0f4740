/*
 * Subclass for the DisableAMPDU Leaf value. It carries no bytes after Leaf, so it packs to one
 * byte. The Leaf setter rejects any other value and never stores, so the value set in the
 * constructor lasts for the whole life of the object.
 */
using System;
using System.Linq;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Text;



namespace Selvorio.Host.Messages.ACM
{
  public class WifiManagementRequestLeafAttributeDisableAMPDU : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeDisableAMPDU>, IHasByteLength
  {

    public WifiManagementRequestLeafAttributeDisableAMPDU()
    {
      // Sets the value through the base property, because this class's own setter discards what it
      // is given.
      base.Leaf = WifiManagementLeaf.DisableAMPDU;
    }

    /// <summary>
    /// Setting DisableAMPDU does nothing, which lets StaticUnpack and the field descriptor assign
    /// it without error. Any other value throws.
    /// </summary>
    public override WifiManagementLeaf Leaf { get { return base.Leaf; }
      set
      {
        if (value != WifiManagementLeaf.DisableAMPDU)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DisableAMPDU");
      }
    }

    public virtual bool Equals(WifiManagementRequestLeafAttributeDisableAMPDU other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    public override bool Equals(WifiManagementRequestLeafAttribute other)
    {
      // Only instances of this subclass or its derived types can compare equal.
      if (other != null && typeof(WifiManagementRequestLeafAttributeDisableAMPDU).IsAssignableFrom(other.GetType()))
      {
        return Equals((WifiManagementRequestLeafAttributeDisableAMPDU)other);
      }
      else
      {
        return false;
      }
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      base.Pack(writer);
    }

    public WifiManagementRequestLeafAttributeDisableAMPDU CloneSpecific()
    {
      // Leaf is not copied, since the constructor already sets the only value allowed.
      WifiManagementRequestLeafAttributeDisableAMPDU clone = new WifiManagementRequestLeafAttributeDisableAMPDU();
      return clone;
    }
    protected override int GetSpecificByteLength()
    {
      return 0;
    }
    int IHasByteLength.IGetByteLength()
    {
      return GetByteLength();
    }

    /// <summary>
    /// Nothing follows Leaf, so an empty result is returned without reading.
    /// </summary>
    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      return unpacker.Result;
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
    }

    public override object Clone()
    {
      return CloneSpecific();
    }
  }
}
