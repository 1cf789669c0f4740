/*
 * Subclass used for any Leaf value that StaticUnpack has no dedicated branch for. It adds no bytes
 * after Leaf, so its byte length is 1 and packing writes only that byte. Unlike the fixed-value
 * subclasses, it leaves the Leaf setter unrestricted, so it can hold any raw value read from the
 * wire.
 */
using System;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Text;



namespace Selvorio.Host.Messages.ACM
{
  public class WifiManagementRequestLeafAttributeDefault : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeDefault>, IHasByteLength
  {

    public WifiManagementRequestLeafAttributeDefault()
    {
      // WifiOn is a placeholder. StaticUnpack sets the value it actually read.
      base.Leaf = WifiManagementLeaf.WifiOn;
    }

    public virtual bool Equals(WifiManagementRequestLeafAttributeDefault other)
    {
      if (other == null) return false;
      return base.Equals(other);
    }

    public override bool Equals(WifiManagementRequestLeafAttribute other)
    {
      // IsAssignableFrom also accepts types derived from Default. Any other subclass compares as
      // unequal.
      if (other != null && typeof(WifiManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType()))
      {
        return Equals((WifiManagementRequestLeafAttributeDefault)other);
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

    public WifiManagementRequestLeafAttributeDefault CloneSpecific()
    {
      WifiManagementRequestLeafAttributeDefault clone = new WifiManagementRequestLeafAttributeDefault();
      // Leaf must be copied because this class does not fix its value, unlike the locked
      // subclasses.
      clone.Leaf = Leaf;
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
    /// There are no fields to read, so an empty result is returned and the reader stays where it
    /// is.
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
