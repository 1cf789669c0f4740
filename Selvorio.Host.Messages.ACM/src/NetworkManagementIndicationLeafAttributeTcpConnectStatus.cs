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
  /// Indication that a TCP socket connected or disconnected.
  /// </summary>
  public class NetworkManagementIndicationLeafAttributeTcpConnectStatus : NetworkManagementIndicationLeafAttribute, IEquatable<NetworkManagementIndicationLeafAttributeTcpConnectStatus>, IHasByteLength
  {
    public NetworkManagementIndicationLeafAttributeTcpConnectStatus()
        : base()
    {
      this.socketId = 0;
      // Starts as the AcmTcpStatus value 0, whether or not the enum names it.
      this.status = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.TcpConnectStatus;
    }

    /// <summary>
    /// Goes through the setters, so each field raises PropertyChanged when it differs from the
    /// default.
    /// </summary>
    public NetworkManagementIndicationLeafAttributeTcpConnectStatus(byte socketId, AcmTcpStatus status)
      : this()
    {
      this.SocketId = socketId;
      this.Status = status;
    }

    private byte socketId;
    public byte SocketId
    {
      get { return this.socketId; }
      set
      {
        if (value == this.SocketId)
          return;
        this.socketId = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("SocketId"));
      }
    }

    private AcmTcpStatus status;
    public AcmTcpStatus Status
    {
      get { return this.status; }
      set
      {
        // The event fires only on an actual change.
        if (value == this.Status)
          return;
        this.status = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Status"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.TcpConnectStatus)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from TcpConnectStatus");
      }
    }

    public virtual bool Equals(NetworkManagementIndicationLeafAttributeTcpConnectStatus other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.SocketId.Equals(other.SocketId)
        && this.Status.Equals(other.Status);
    }

    public override bool Equals(NetworkManagementIndicationLeafAttribute other)
    {
      // Subclasses of this type also pass the check.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementIndicationLeafAttributeTcpConnectStatus).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementIndicationLeafAttributeTcpConnectStatus)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write(this.SocketId);
      // Sent as one byte, so only the low 8 bits of the underlying value reach the wire.
      // GetSpecificByteLength and the read in UnpackClassifiedFields assume this width.
      writer.Write((byte)this.Status);
    }

    public NetworkManagementIndicationLeafAttributeTcpConnectStatus CloneSpecific()
    {
      var clone = new NetworkManagementIndicationLeafAttributeTcpConnectStatus();
      clone.SocketId = this.SocketId;
      clone.Status = this.Status;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // 1 byte for SocketId and 1 for Status, 2 bytes after the base part.
      return 1 + 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Socket Id", SocketId, builder, indent);
      PrintableBase.PrintField("Status", Status, builder, indent);
    }

    /// <summary>
    /// A failed SocketId read is recorded and Status is still attempted from the current stream
    /// position.
    /// </summary>
    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        this.SocketId = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SocketId", reader.BaseStream);
      }
      try
      {
        // The cast does not check the byte against the declared AcmTcpStatus members, so any value
        // 0–255 is stored as read.
        this.Status = (AcmTcpStatus)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Status", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementIndicationLeafAttributeTcpConnectStatus_Descriptor : StructureDescriptor<NetworkManagementIndicationLeafAttributeTcpConnectStatus>
  {
    public _NetworkManagementIndicationLeafAttributeTcpConnectStatus_Descriptor() : base("NetworkManagementIndicationLeafAttributeTcpConnectStatus", "Network Management Indication Leaf Attribute Tcp Connect Status", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementIndicationLeafAttributeTcpConnectStatus_SocketIdFieldDescriptor(),
        new NetworkManagementIndicationLeafAttributeTcpConnectStatus_StatusFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementIndicationLeafAttributeTcpConnectStatus_SocketIdFieldDescriptor : FieldDescriptor<byte, NetworkManagementIndicationLeafAttributeTcpConnectStatus>
  {
    public NetworkManagementIndicationLeafAttributeTcpConnectStatus_SocketIdFieldDescriptor() : base("SocketId", "Socket Id", "") { }

    public override byte GetValue(NetworkManagementIndicationLeafAttributeTcpConnectStatus parent)
    {
      return parent.SocketId;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeTcpConnectStatus parent, byte value)
    {
      parent.SocketId = value;
    }
  }

  internal class NetworkManagementIndicationLeafAttributeTcpConnectStatus_StatusFieldDescriptor : FieldDescriptor<AcmTcpStatus, NetworkManagementIndicationLeafAttributeTcpConnectStatus>
  {
    public NetworkManagementIndicationLeafAttributeTcpConnectStatus_StatusFieldDescriptor() : base("Status", "Status", "") { }

    public override AcmTcpStatus GetValue(NetworkManagementIndicationLeafAttributeTcpConnectStatus parent)
    {
      return parent.Status;
    }

    public override void SetValue(NetworkManagementIndicationLeafAttributeTcpConnectStatus parent, AcmTcpStatus value)
    {
      parent.Status = value;
    }
  }
}
