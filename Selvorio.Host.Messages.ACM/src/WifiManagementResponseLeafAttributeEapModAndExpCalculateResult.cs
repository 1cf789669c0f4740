/*
 * Carries the single result code of the EapModAndExpCalculateResult leaf in a Wi-Fi management
 * response, and converts it to and from one byte placed after whatever the base attribute packs.
 * The default constructor fixes the leaf classifier and sets Result to Success, and the overriding
 * Leaf setter then rejects any other leaf. Pack and UnpackClassifiedFields mirror each other on
 * that byte, and GetSpecificByteLength reports its size. The descriptor classes expose Result by
 * name through the same property setter, so changes from any of these paths raise the same change
 * notification.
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
  public class WifiManagementResponseLeafAttributeEapModAndExpCalculateResult : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeEapModAndExpCalculateResult>, IHasByteLength
  {
    #region fields

    /// <summary>
    /// Backing store for Result; the default constructor writes it directly, so setting the initial
    /// Success value raises no PropertyChanged.
    /// </summary>
    private AcmReturnCode result;

    #endregion

    #region Constructors

    public WifiManagementResponseLeafAttributeEapModAndExpCalculateResult()
        : base()
    {
      this.result = AcmReturnCode.Success;

      

      // Assigns through base.Leaf rather than this class's Leaf override, because the override's
      // setter only validates and never stores anything.
      base.Leaf = WifiManagementLeaf.EapModAndExpCalculateResult;
    }

    /// <summary>
    /// The default constructor runs first, so when result is Success the setter sees no change and
    /// raises no event.
    /// </summary>
    public WifiManagementResponseLeafAttributeEapModAndExpCalculateResult(AcmReturnCode result)
       : this()
    {
      this.Result = result;
    }

    #endregion



    #region fields property handlers
    public AcmReturnCode Result
    {
      get { return this.result; }

      set
      {
        // Unchanged values return early, so listeners only hear about real changes.
        if (value == this.Result)
          return;
        this.result = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Result"));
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
        // Setting the same leaf again is accepted and ignored; any other leaf throws, which keeps
        // the classifier fixed for this type.
        if (value != WifiManagementLeaf.EapModAndExpCalculateResult)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from EapModAndExpCalculateResult");
      }
    }

    #endregion

    #region IEquatable Implementation

    public virtual Boolean Equals(WifiManagementResponseLeafAttributeEapModAndExpCalculateResult other)
    {
      if (other == null)
        return false;

      // The base attribute's comparison must pass before Result is compared at all.
      if (!(base.Equals(other)))
        return false;

      if (!(this.Result.Equals(other.Result)))
        return false;



      return true;
    }
    public override bool Equals(WifiManagementResponseLeafAttribute other)
    {
      // IsAssignableFrom admits this type and any subclass of it; null or any other attribute type
      // compares unequal.
      if ((other != null) && typeof(WifiManagementResponseLeafAttributeEapModAndExpCalculateResult).IsAssignableFrom(other.GetType()))
        return Equals((WifiManagementResponseLeafAttributeEapModAndExpCalculateResult)other);
      return false;
    }

    #endregion



    #region Pack

    public override void Pack(IEndianBinaryWriter writer)
    {
      // Base fields are written first, so the Result byte always follows them in the output.
      base.Pack(writer);

      writer.Write((Byte)this.Result);
    }

    public WifiManagementResponseLeafAttributeEapModAndExpCalculateResult CloneSpecific()
    {
      WifiManagementResponseLeafAttributeEapModAndExpCalculateResult retVal = new WifiManagementResponseLeafAttributeEapModAndExpCalculateResult();
      retVal.Result = this.Result;




      return retVal;
    }

    protected override int GetSpecificByteLength()
    {
      // One byte, matching the single cast byte that Pack writes for Result.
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

      PrintField("Result", Result, builder, indent);

    }

    #endregion

    #region UnPack

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      PackableBase.Unpacker unpacker = new PackableBase.Unpacker();


      try
      {
        // The enum cast accepts any byte, including values that have no named AcmReturnCode
        // member.
        Result = ((AcmReturnCode)reader.ReadByte());
      }
      catch (Exception error)
      {
        // The exception is passed to the unpacker with the field name and stream instead of
        // propagating, and the unpacker's Result is what the caller gets back.
        unpacker.HandleException(error, "Result", reader.BaseStream);
      }

      return unpacker.Result;

    }

    #endregion




    #region Creation Support
    public override object Clone()
    {
      // Builds a fresh instance through the default constructor, so the classifier is set by that
      // constructor rather than copied.
      return this.CloneSpecific();
    }
    #endregion

  }

  #region Descriptor

  /// <summary>
  /// Registers the attribute with the meta-structure framework under an internal name and a display
  /// name, with Result as its only field.
  /// </summary>
  class _WifiManagementResponseLeafAttributeEapModAndExpCalculateResult_Descriptor : StructureDescriptor<WifiManagementResponseLeafAttributeEapModAndExpCalculateResult>
  {
    public _WifiManagementResponseLeafAttributeEapModAndExpCalculateResult_Descriptor()
       : base("WifiManagementResponseLeafAttributeEapModAndExpCalculateResult", "Wifi Management Response Leaf Attribute Eap Mod and Exp Calculate Result", "", null)
    {

    }

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
			{
				new WifiManagementResponseLeafAttributeEapModAndExpCalculateResult_ResultFieldDescriptor()
			};
    }
  }

  class WifiManagementResponseLeafAttributeEapModAndExpCalculateResult_ResultFieldDescriptor : FieldDescriptor<AcmReturnCode, WifiManagementResponseLeafAttributeEapModAndExpCalculateResult>
  {
    public WifiManagementResponseLeafAttributeEapModAndExpCalculateResult_ResultFieldDescriptor()
        : base("Result", "Result", "")
    {

    }

    public override AcmReturnCode GetValue(WifiManagementResponseLeafAttributeEapModAndExpCalculateResult parent)
    {
      return parent.Result;
    }

    public override void SetValue(WifiManagementResponseLeafAttributeEapModAndExpCalculateResult parent, AcmReturnCode value)
    {
      // Goes through the Result property, so the equality check and change notification apply here
      // as well.
      parent.Result = value;
    }
  }

  #endregion

}
