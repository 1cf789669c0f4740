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
  /// Response to GetSocketsList: one AcmSocket byte per open socket.
  /// </summary>
  public class NetworkManagementResponseLeafAttributeGetSocketsList : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeGetSocketsList>, IHasByteLength
  {
    public NetworkManagementResponseLeafAttributeGetSocketsList()
        : base()
    {
      // Fields are set directly rather than through the setters, so construction raises no
      // PropertyChanged events.
      this.returnCode = 0;
      this.sockets = new BoundedList<AcmSocket>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.GetSocketsList;
    }

    public NetworkManagementResponseLeafAttributeGetSocketsList(AcmReturnCode returnCode, IEnumerable<AcmSocket> sockets)
      : this()
    {
      this.ReturnCode = returnCode;
      // The sockets are appended to the empty list made by this().
      ListOps.AddRange(this.Sockets, sockets);
    }

    private AcmReturnCode returnCode;
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        // An unchanged value returns early, so PropertyChanged fires only on a real change.
        if (value == this.ReturnCode)
          return;
        this.returnCode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
      }
    }

    private IList<AcmSocket> sockets;
    public IList<AcmSocket> Sockets
    {
      get { return this.sockets; }
      set
      {
        // Assigning the list already held does nothing. A null list throws, so Sockets is never
        // null after construction.
        if (object.ReferenceEquals(value, this.Sockets))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.sockets = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Sockets"));
      }
    }

    /// <summary>
    /// Derived from the list on every read; change it by changing Sockets.
    /// </summary>
    public byte SocketCount
    {
      // The cast keeps only the low 8 bits: 256 sockets give a count of 0.
      get { return (byte)this.Sockets.Count; }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.GetSocketsList)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSocketsList");
      }
    }

    public virtual bool Equals(NetworkManagementResponseLeafAttributeGetSocketsList other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Sockets are compared in order, each with its own Equals. SocketCount follows from the list
      // and is not checked.
      return base.Equals(other)
        && this.ReturnCode.Equals(other.ReturnCode)
        && this.Sockets.SequenceEqual(other.Sockets);
    }

    public override bool Equals(NetworkManagementResponseLeafAttribute other)
    {
      // Subclasses pass the type check. A response of any other leaf type is unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeGetSocketsList).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementResponseLeafAttributeGetSocketsList)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      writer.Write((byte)this.ReturnCode);
      // The count goes before the sockets; UnpackClassifiedFields reads this byte to know how many
      // sockets follow.
      writer.Write(this.SocketCount);
      for (int i = 0; i < this.Sockets.Count; ++i)
        this.Sockets[i].Pack(writer);
    }

    public NetworkManagementResponseLeafAttributeGetSocketsList CloneSpecific()
    {
      // The default constructor already sets Leaf. Each socket is cloned on its own and added to
      // the clone's own list.
      var clone = new NetworkManagementResponseLeafAttributeGetSocketsList();
      clone.ReturnCode = this.ReturnCode;
      foreach (var item in this.Sockets)
        clone.Sockets.Add((AcmSocket)item.Clone());
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // The return code and the count take one byte each, plus each socket's own byte length:
      // three sockets of 2 bytes give 8.
      return 1 + 1 + this.Sockets.Sum(item => ((IHasByteLength)item).IGetByteLength());
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
      PrintableBase.PrintField("Socket Count", SocketCount, builder, indent);
      PrintableBase.PrintField("Sockets", Sockets, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // Each field has its own try, so a failure is recorded under that field's name and reading
      // goes on with the next field.
      try
      {
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
      }
      // This stays 0 if the count byte cannot be read, so no sockets are read after it.
      byte SocketsCount = 0;
      try
      {
        SocketsCount = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "SocketCount", reader.BaseStream);
      }
      try
      {
        // The existing list is cleared and refilled rather than replaced, so earlier sockets never
        // survive an unpack.
        this.Sockets.Clear();
        while (this.Sockets.Count < SocketsCount)
        {
          // A new socket is made for each entry and added only after its Unpack returns. A socket
          // that threw is left out, and the first exception ends the loop and is recorded under
          // Sockets.
          var item = new AcmSocket();
          item.Unpack(reader);
          this.Sockets.Add(item);
        }
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Sockets", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementResponseLeafAttributeGetSocketsList_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeGetSocketsList>
  {
    public _NetworkManagementResponseLeafAttributeGetSocketsList_Descriptor() : base("NetworkManagementResponseLeafAttributeGetSocketsList", "Network Management Response Leaf Attribute Get Sockets List", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementResponseLeafAttributeGetSocketsList_ReturnCodeFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeGetSocketsList_SocketCountFieldDescriptor(),
        new NetworkManagementResponseLeafAttributeGetSocketsList_SocketsFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketsList_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeGetSocketsList>
  {
    public NetworkManagementResponseLeafAttributeGetSocketsList_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

    public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeGetSocketsList parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketsList parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketsList_SocketCountFieldDescriptor : FieldDescriptor<byte, NetworkManagementResponseLeafAttributeGetSocketsList>
  {
    public NetworkManagementResponseLeafAttributeGetSocketsList_SocketCountFieldDescriptor() : base("SocketCount", "Socket Count", "") { }

    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(NetworkManagementResponseLeafAttributeGetSocketsList parent)
    {
      return parent.SocketCount;
    }
  }

  internal class NetworkManagementResponseLeafAttributeGetSocketsList_SocketsFieldDescriptor : FieldDescriptor<IList<AcmSocket>, NetworkManagementResponseLeafAttributeGetSocketsList>
  {
    public NetworkManagementResponseLeafAttributeGetSocketsList_SocketsFieldDescriptor() : base("Sockets", "Sockets", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<AcmSocket>(null, null, new NetworkManagementResponseLeafAttributeGetSocketsList_SocketCountFieldDescriptor(), null);
    }

    public override IList<AcmSocket> GetValue(NetworkManagementResponseLeafAttributeGetSocketsList parent)
    {
      return parent.Sockets;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketsList parent, IList<AcmSocket> value)
    {
      parent.Sockets = value;
    }
  }
}
