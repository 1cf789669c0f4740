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
  /// Request leaf that closes one socket.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeCloseSocket : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeCloseSocket>, IHasByteLength
  {
    /// <summary>
    /// Construction raises no PropertyChanged because the field is set directly. The zero it starts
    /// with is also what Equals compares and Pack writes until SocketId is assigned.
    /// </summary>
    public NetworkManagementRequestLeafAttributeCloseSocket()
        : base()
    {
      this.socketId = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.CloseSocket;
    }

    public NetworkManagementRequestLeafAttributeCloseSocket(byte socketId)
      : this()
    {
      // The default constructor has already run, so Leaf is CloseSocket. This assignment raises
      // PropertyChanged only when socketId is not 0.
      this.SocketId = socketId;
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
        // An unchanged value returns early, so PropertyChanged fires only on a real change.
        if (value == this.SocketId)
          return;
        this.socketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketId"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.CloseSocket)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from CloseSocket");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeCloseSocket other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      // Subclass instances also pass the type test. A different leaf kind, or null, compares
      // unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeCloseSocket).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeCloseSocket)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
    }

    public NetworkManagementRequestLeafAttributeCloseSocket CloneSpecific()
    {
      // Leaf comes from the constructor, so only SocketId needs copying.
      var clone = new NetworkManagementRequestLeafAttributeCloseSocket();
      clone.SocketId = this.SocketId;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // SocketId is the single byte written after the base fields in Pack.
      return 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Socket Id", SocketId, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // The value goes through the setter, so PropertyChanged fires when the read byte differs
        // from the current one.
        this.SocketId = reader.ReadByte();
      }
      catch (Exception ex)
      {
        // The failure is recorded under the field name, and the method returns the unpacker's
        // result instead of throwing.
        unpacker.HandleException(ex, "SocketId", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeCloseSocket_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeCloseSocket>
  {
    public _NetworkManagementRequestLeafAttributeCloseSocket_Descriptor() : base("NetworkManagementRequestLeafAttributeCloseSocket", "Network Management Request Leaf Attribute Close Socket", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeCloseSocket_SocketIdFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeCloseSocket_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeCloseSocket>
  {
    public NetworkManagementRequestLeafAttributeCloseSocket_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementRequestLeafAttributeCloseSocket parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeCloseSocket parent, byte value)
    {
      parent.SocketId = value;
    }
  }
}
