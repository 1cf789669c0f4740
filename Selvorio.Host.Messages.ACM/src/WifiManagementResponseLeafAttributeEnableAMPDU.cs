/*
 * Holds the return code that answers the EnableAMPDU leaf of a Wi-Fi management response,
 * serialized as one byte after the base attribute's own output. Construction pins the leaf
 * classifier to EnableAMPDU and defaults ReturnCode to Success. Pack writes the byte and
 * UnpackClassifiedFields reads it back in the same position, with read failures reported through
 * the framework's unpacker instead of being thrown. The descriptor classes let the framework get
 * and set ReturnCode by name, and clones are rebuilt from the default constructor.
 */
using System;

using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Selvorio.Host.Messages.ACM;
using Utilities;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
  public class WifiManagementResponseLeafAttributeEnableAMPDU : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeEnableAMPDU>, IHasByteLength
  {
    #region fields

    /// <summary>
    /// Only the constructor writes this field directly; every other path goes through the
    /// ReturnCode setter.
    /// </summary>
    private AcmReturnCode returnCode;

    #endregion

    #region Constructors

    public WifiManagementResponseLeafAttributeEnableAMPDU()
        : base()
    {
      this.returnCode = AcmReturnCode.Success;

      

      // The Leaf override ignores assignments, so the classifier can only be stored here through
      // the base property.
      base.Leaf = WifiManagementLeaf.EnableAMPDU;
    }

    /// <summary>
    /// Chains to the default constructor and then uses the setter, so a Success argument leaves the
    /// default in place and fires no event.
    /// </summary>
    public WifiManagementResponseLeafAttributeEnableAMPDU(AcmReturnCode returnCode)
       : this()
    {
      this.ReturnCode = returnCode;
    }

    #endregion



    #region fields property handlers
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }

      set
      {
        // An equal value returns before the field is written or PropertyChanged is raised.
        if (value == this.ReturnCode)
          return;
        this.returnCode = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReturnCode"));
      }
    }



    public override WifiManagementLeaf Leaf
    {
      get
      {
        return base.Leaf;
      }
      set
      {
        // Only EnableAMPDU passes, and even then nothing is stored; any other value throws.
        if (value != WifiManagementLeaf.EnableAMPDU)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EnableAMPDU");
      }
    }

    #endregion

    #region IEquatable Implementation

    public virtual Boolean Equals(WifiManagementResponseLeafAttributeEnableAMPDU other)
    {
      if (other == null)
        return false;

      // ReturnCode is compared only once the base attribute reports equality.
      if (!(base.Equals(other)))
        return false;

      if (!(this.ReturnCode.Equals(other.ReturnCode)))
        return false;



      return true;
    }
    public override bool Equals(WifiManagementResponseLeafAttribute other)
    {
      // Instances of this type or a subclass are compared field by field; null or any other leaf
      // attribute gives false.
      if ((other != null) && typeof(WifiManagementResponseLeafAttributeEnableAMPDU).IsAssignableFrom(other.GetType()))
        return Equals((WifiManagementResponseLeafAttributeEnableAMPDU)other);
      return false;
    }

    #endregion



    #region Pack

    public override void Pack(IEndianBinaryWriter writer)
    {
      // The base output precedes the ReturnCode byte, so both sides must keep this order.
      base.Pack(writer);

      writer.Write((Byte)this.ReturnCode);
    }

    public WifiManagementResponseLeafAttributeEnableAMPDU CloneSpecific()
    {
      WifiManagementResponseLeafAttributeEnableAMPDU retVal = new WifiManagementResponseLeafAttributeEnableAMPDU();
      retVal.ReturnCode = this.ReturnCode;




      return retVal;
    }

    protected override int GetSpecificByteLength()
    {
      // A length of 1 matches the one ReturnCode byte packed after the base fields.
      int retVal = 1;

      return retVal;
    }

    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    #endregion

    #region Print

    public override void WriteDescription(System.Text.StringBuilder builder, string indent)
    {
      base.WriteDescription(builder, indent);

      PrintField("Return Code", ReturnCode, builder, indent);

    }

    #endregion

    #region UnPack

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      PackableBase.Unpacker unpacker = new PackableBase.Unpacker();


      try
      {
        // Any byte value casts without error, even one with no named AcmReturnCode.
        ReturnCode = ((AcmReturnCode)reader.ReadByte());
      }
      catch (Exception error)
      {
        // Read errors are recorded under the ReturnCode field name instead of escaping the method.
        unpacker.HandleException(error, "ReturnCode", reader.BaseStream);
      }

      return unpacker.Result;

    }

    #endregion




    #region Creation Support
    public override object Clone()
    {
      // The clone starts from the default constructor, which sets the classifier, and then copies
      // ReturnCode across.
      return this.CloneSpecific();
    }
    #endregion

  }

  #region Descriptor

  /// <summary>
  /// Framework description of this attribute, naming ReturnCode as its single field.
  /// </summary>
  class _WifiManagementResponseLeafAttributeEnableAMPDU_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeEnableAMPDU>
  {
    public _WifiManagementResponseLeafAttributeEnableAMPDU_Descriptor()
       : base("WifiManagementResponseLeafAttributeEnableAMPDU", "Wifi Management Response Leaf Attribute Wifi enable AMPDU", "", null)
    {

    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeEnableAMPDU_ReturnCodeFieldDescriptor()
			};
    }
  }

  class WifiManagementResponseLeafAttributeEnableAMPDU_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeEnableAMPDU>
  {
    public WifiManagementResponseLeafAttributeEnableAMPDU_ReturnCodeFieldDescriptor()
        : base("ReturnCode", "Return Code", "")
    {

    }

    public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeEnableAMPDU parent)
    {
      return parent.ReturnCode;
    }

    public override void SetValue(WifiManagementResponseLeafAttributeEnableAMPDU parent, AcmReturnCode value)
    {
      // Uses the property setter, so setting an equal value through the descriptor raises no
      // event.
      parent.ReturnCode = value;
    }
  }

  #endregion

}
