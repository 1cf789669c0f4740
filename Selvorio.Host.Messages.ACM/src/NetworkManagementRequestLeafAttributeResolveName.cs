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
  /// Request leaf that asks the device to resolve a host name to an IP address.
  /// </summary>
  public class NetworkManagementRequestLeafAttributeResolveName : NetworkManagementRequestLeafAttribute, IEquatable<NetworkManagementRequestLeafAttributeResolveName>, IHasByteLength
  {
    public NetworkManagementRequestLeafAttributeResolveName()
        : base()
    {
      // The instance starts with its own list. The other constructor adds the caller's bytes into
      // this list instead of keeping the caller's sequence.
      this.name = new BoundedList<byte>();
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.ResolveName;
    }

    public NetworkManagementRequestLeafAttributeResolveName(IEnumerable<byte> name)
      : this()
    {
      // The bytes are added to the list made by the default constructor, so the caller's sequence
      // is not stored.
      ListOps.AddRange(this.Name, name);
    }

    private IList<byte> name;
    public IList<byte> Name
    {
      get { return this.name; }
      set
      {
        // This is a reference comparison. Assigning another list with the same bytes still
        // replaces the field and raises PropertyChanged.
        if (object.ReferenceEquals(value, this.Name))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.name = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Name"));
      }
    }

    /// <summary>
    /// Derived from the list on every read; change it by changing Name.
    /// </summary>
    public byte NameLength
    {
      // The cast keeps only the low 8 bits of Count, so 300 bytes read as 44 and 256 as 0.
      get { return (byte)this.Name.Count; }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.ResolveName)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from ResolveName");
      }
    }

    public virtual bool Equals(NetworkManagementRequestLeafAttributeResolveName other)
    {
      if (object.ReferenceEquals(other, null))
        return false;
      // Names are compared byte by byte, not by list reference.
      return base.Equals(other)
        && this.Name.SequenceEqual(other.Name);
    }

    public override bool Equals(NetworkManagementRequestLeafAttribute other)
    {
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementRequestLeafAttributeResolveName).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementRequestLeafAttributeResolveName)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // The length byte goes out before the name bytes, because UnpackClassifiedFields reads it
      // first to know how many bytes follow.
      writer.Write(this.NameLength);
      for (int i = 0; i < this.Name.Count; ++i)
        writer.Write(this.Name[i]);
    }

    public NetworkManagementRequestLeafAttributeResolveName CloneSpecific()
    {
      var clone = new NetworkManagementRequestLeafAttributeResolveName();
      clone.Name = ListOps.Clone(this.Name);
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // This is one length byte plus the name, so a 10-byte name gives 11.
      return 1 + this.Name.Count;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Name Length", NameLength, builder, indent);
      PrintableBase.PrintField("Name", Name, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // This stays 0 if the length read fails, and Name is then cleared and left empty.
      byte NameCount = 0;
      try
      {
        NameCount = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "NameLength", reader.BaseStream);
      }
      try
      {
        // Clearing first stops an unpack from appending to the old name. Bytes read before a
        // failure stay in the list.
        this.Name.Clear();
        while (this.Name.Count < NameCount)
          this.Name.Add(reader.ReadByte());
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Name", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementRequestLeafAttributeResolveName_Descriptor : StructureDescriptor<NetworkManagementRequestLeafAttributeResolveName>
  {
    public _NetworkManagementRequestLeafAttributeResolveName_Descriptor() : base("NetworkManagementRequestLeafAttributeResolveName", "Network Management Request Leaf Attribute Resolve Name", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementRequestLeafAttributeResolveName_NameLengthFieldDescriptor(),
        new NetworkManagementRequestLeafAttributeResolveName_NameFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementRequestLeafAttributeResolveName_NameLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementRequestLeafAttributeResolveName>
  {
    public NetworkManagementRequestLeafAttributeResolveName_NameLengthFieldDescriptor() : base("NameLength", "Name Length", "") { }

    /// <summary>
    /// NameLength is derived from Name, so this descriptor offers no setter.
    /// </summary>
    public override bool CanSetValue
    {
      get { return false; }
    }

    public override byte GetValue(NetworkManagementRequestLeafAttributeResolveName parent)
    {
      return parent.NameLength;
    }
  }

  internal class NetworkManagementRequestLeafAttributeResolveName_NameFieldDescriptor : FieldDescriptor<IList<byte>, NetworkManagementRequestLeafAttributeResolveName>
  {
    public NetworkManagementRequestLeafAttributeResolveName_NameFieldDescriptor() : base("Name", "Name", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(null, null, new NetworkManagementRequestLeafAttributeResolveName_NameLengthFieldDescriptor(), null);
    }

    public override IList<byte> GetValue(NetworkManagementRequestLeafAttributeResolveName parent)
    {
      return parent.Name;
    }

    public override void SetValue(NetworkManagementRequestLeafAttributeResolveName parent, IList<byte> value)
    {
      parent.Name = value;
    }
  }
}
