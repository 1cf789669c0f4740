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
  /// Response to IPConfigure.
  /// </summary>
  public class NetworkManagementResponseLeafAttributeIPConfigure : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeIPConfigure>, IHasByteLength
  {
    /// <summary>
    /// Default instance with ReturnCode 0 and the IPConfigure classifier; CloneSpecific relies on
    /// it to fix the leaf.
    /// </summary>
    public NetworkManagementResponseLeafAttributeIPConfigure()
        : base()
    {
      // Set on the field, not the property, so no PropertyChanged is raised during construction.
      this.returnCode = 0;
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = NetworkManagementLeaf.IPConfigure;
    }

    public NetworkManagementResponseLeafAttributeIPConfigure(AcmReturnCode returnCode)
      : this()
    {
      // Goes through the setter after the default, so PropertyChanged fires only when the code
      // differs from 0.
      this.ReturnCode = returnCode;
    }

    private AcmReturnCode returnCode;
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        // An equal value returns early, so PropertyChanged is raised only on a real change.
        if (value == this.ReturnCode)
          return;
        this.returnCode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
      }
    }

    public override NetworkManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != NetworkManagementLeaf.IPConfigure)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from IPConfigure");
      }
    }

    public virtual bool Equals(NetworkManagementResponseLeafAttributeIPConfigure other)
    {
      // ReferenceEquals keeps the null test independent of any equality operator overload.
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.ReturnCode.Equals(other.ReturnCode);
    }

    public override bool Equals(NetworkManagementResponseLeafAttribute other)
    {
      // IsAssignableFrom also admits derived types. Null and other leaf attribute types compare
      // unequal.
      if (!object.ReferenceEquals(other, null) && typeof(NetworkManagementResponseLeafAttributeIPConfigure).IsAssignableFrom(other.GetType()))
        return this.Equals((NetworkManagementResponseLeafAttributeIPConfigure)other);
      return false;
    }

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // One byte, counted by GetSpecificByteLength and read back by ReadByte in
      // UnpackClassifiedFields.
      writer.Write((byte)this.ReturnCode);
    }

    public NetworkManagementResponseLeafAttributeIPConfigure CloneSpecific()
    {
      var clone = new NetworkManagementResponseLeafAttributeIPConfigure();
      // Leaf is not copied because the constructor has already set IPConfigure.
      clone.ReturnCode = this.ReturnCode;
      return clone;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte for ReturnCode after the base fields.
      return 1;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    public override void WriteDescription(StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        // Any byte is cast as it stands, without checking that it names a defined return code.
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception ex)
      {
        // The failure is recorded rather than rethrown, and Result reports it to the caller.
        unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
      }
      return unpacker.Result;
    }

    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  internal class _NetworkManagementResponseLeafAttributeIPConfigure_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeIPConfigure>
  {
    public _NetworkManagementResponseLeafAttributeIPConfigure_Descriptor() : base("NetworkManagementResponseLeafAttributeIPConfigure", "Network Management Response Leaf Attribute IPConfigure", "", null) { }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // Listed in wire order, matching Pack.
      return new IFieldDescriptor[] {
        new NetworkManagementResponseLeafAttributeIPConfigure_ReturnCodeFieldDescriptor()
      };
    }
  }

  internal class NetworkManagementResponseLeafAttributeIPConfigure_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeIPConfigure>
  {
    public NetworkManagementResponseLeafAttributeIPConfigure_ReturnCodeFieldDescriptor() : base("ReturnCode", "Return Code", "") { }

    public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeIPConfigure parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(NetworkManagementResponseLeafAttributeIPConfigure parent, AcmReturnCode value)
    {
      // Uses the property setter, so PropertyChanged fires when the value changes.
      parent.ReturnCode = value;
    }
  }
}
