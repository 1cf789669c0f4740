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
  /// Request leaf that closes every socket.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeCloseAllSockets : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCloseAllSockets>, IHasByteLength
  {
    /// <summary>
    /// This leaf has no body. The leaf byte is the whole request.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCloseAllSockets()
        : base()
    {
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.CloseAllSockets;
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.CloseAllSockets)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CloseAllSockets");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCloseAllSockets other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // The leaf is fixed, so any two instances of this type compare equal.
      return base.Equals(other);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCloseAllSockets).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeCloseAllSockets)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
    }

    public NetworkManagementRequestLeafAttributeCloseAllSockets CloneSpecific()
    {
      // There are no fields to copy, and the constructor sets the leaf.
      var clone = new NetworkManagementRequestLeafAttributeCloseAllSockets();
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // There is no body, so the full message is 1 + 0 = 1 byte.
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
      // Nothing follows the leaf byte, so no bytes are read from the stream.
      var unpacker = new PackableBase.Unpacker();
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeCloseAllSockets_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCloseAllSockets>
  {
    public _NetworkManagementRequestLeafAttributeCloseAllSockets_Descriptor() : base("NetworkManagementRequestLeafAttributeCloseAllSockets", "Network Management Request Leaf Attribute Close All Sockets", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
      };
    }
  }
}
