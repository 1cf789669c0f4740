using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// Request leaf that asks for the list of open sockets.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeGetSocketsList : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeGetSocketsList>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeGetSocketsList()
        : base()
    {
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.GetSocketsList;
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      // Assigning GetSocketsList again is a silent no-op. Only a different value throws.
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.GetSocketsList)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSocketsList");
      }
    }

    /// <summary>
    /// There are no fields of its own, so equality rests only on the inherited comparison.
    /// </summary>
    public virtual bool Equals(NetworkManagementRequestLeafAttributeGetSocketsList other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // Subclasses pass the type test, and null or any other leaf type gives false.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeGetSocketsList).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeGetSocketsList)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
    }

    public NetworkManagementRequestLeafAttributeGetSocketsList CloneSpecific()
    {
      // Nothing needs copying. The constructor sets Leaf, the only value, and the setter rejects
      // any other.
      var clone = new NetworkManagementRequestLeafAttributeGetSocketsList();
      return clone;
    }

    /// <summary>
    /// The total length is the inherited part alone, matching Pack, which adds no bytes.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      return 0;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Nothing is read, so the reader stays where the base part ended.
      var unpacker = new PackableBase.Unpacker();
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeGetSocketsList_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeGetSocketsList>
  {
    public _NetworkManagementRequestLeafAttributeGetSocketsList_Descriptor() : base("NetworkManagementRequestLeafAttributeGetSocketsList", "Network Management Request Leaf Attribute Get Sockets List", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
      };
    }
  }
}
