/*
 * Models the Leaf byte that begins a Wi-Fi management request attribute and the subclasses chosen
 * by its value. Packing writes that byte first, then whatever the subclass adds. StaticUnpack
 * reads the byte and creates the matching subclass, falling back to the Default subclass for
 * values with no branch. It then lets that subclass read its own fields. ValidatedUnpack does the
 * same reading on an object that already exists, without choosing a type. GetByteLength adds this
 * class's one byte to the length each subclass reports.
 */
using System;
using System.Linq;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Text;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// Base of every Leaf-specific request attribute. Subclasses supply cloning, their own fields
  /// after the Leaf byte, and the length of those fields.
  /// </summary>
  public abstract class WifiManagementRequestLeafAttribute : PackableNotifyBase, IEquatable<WifiManagementRequestLeafAttribute>, IHasByteLength
  {
    /// <summary>
    /// Each subclass returns a copy of its own concrete type, boxed as object.
    /// </summary>
    public abstract object Clone();



    /// <summary>
    /// Backing store for Leaf. Subclasses that lock the value set it through base.Leaf in their
    /// constructors.
    /// </summary>
    private WifiManagementLeaf leaf;

    /// <summary>
    /// Subclasses may override this property to reject other values.
    /// </summary>
    public virtual WifiManagementLeaf Leaf { get { return leaf; }
      set

      {
        {
          // Returning early on an equal value means no change notification is raised when nothing
          // changes.
          if (value == Leaf) return;
        }
        leaf = value;
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Leaf"));
      }
    }


    /// <summary>
    /// The byte order applies to multi-byte subclass fields. The single Leaf byte reads the same in
    /// either order.
    /// </summary>
    protected override Utilities.Endianness GetEndianness()
    {
      return Utilities.Endianness.BigEndian;
    }


    /// <summary>
    /// WifiOn is only a starting value. StaticUnpack and the subclass constructors overwrite it.
    /// </summary>
    public WifiManagementRequestLeafAttribute() 
    {
      leaf = WifiManagementLeaf.WifiOn;
    }


    /// <summary>
    /// Only Leaf is compared here. Subclass overrides first require the other object to be of their
    /// type, so two attributes of different subclasses are never equal.
    /// </summary>
    public virtual bool Equals(WifiManagementRequestLeafAttribute other)
    {
      if (other == null) return false;
      return Leaf.Equals(other.Leaf);
    }


    /// <summary>
    /// The enum is cast to a byte, so Leaf takes exactly one byte on the wire. This matches the 1
    /// counted in GetCommonByteLength.
    /// </summary>
    public override void Pack(IEndianBinaryWriter writer)
    {
      writer.Write((byte)Leaf);
    }


    /// <summary>
    /// Fills an existing object rather than picking a subclass. Errors from the Leaf byte and from
    /// the subclass fields are merged into one result, and no exception is thrown here.
    /// </summary>
    public override Utilities.ValidatedUnpackResult ValidatedUnpack(Utilities.IEndianBinaryReader reader)
    {
      var unpackResult = UnpackCommonFields(ref reader);
      unpackResult.Append(UnpackClassifiedFields(reader));
      return unpackResult;
    }


    /// <summary>
    /// The Leaf byte is assigned through the property, so a subclass that locks Leaf throws when it
    /// reads a different byte. The catch records that error under the name "Leaf" instead of
    /// letting it escape.
    /// </summary>
    protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref Utilities.IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      try
      {
        Leaf = (WifiManagementLeaf)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Leaf", reader.BaseStream);
      }
      return unpacker.Result;
    }


    /// <summary>
    /// Reads the Leaf byte and returns the matching subclass with its fields already read. Unlike
    /// ValidatedUnpack, it throws once any read error has been recorded.
    /// </summary>
    public static WifiManagementRequestLeafAttribute StaticUnpack(IEndianBinaryReader reader)
    {
      var unpacker = new PackableBase.Unpacker();
      // If the read below fails, this default stays in place and the WifiOn branch is taken. The
      // recorded error is then thrown in the finally block.
      var temp_Leaf = WifiManagementLeaf.WifiOn;

      {
        try
        {
          temp_Leaf = (WifiManagementLeaf)reader.ReadByte();
        }
        catch (Exception ex)
        {
          unpacker.HandleException(ex, "Leaf", reader.BaseStream);
        }
      }



      // Each branch has the same steps: create the subclass, set Leaf (which the subclass accepts
      // because it matches), then read the fields that follow. A Leaf value needs its own branch
      // here to get a dedicated subclass.
      try
      {
        // For example, a byte equal to WifiOn gives a WifiOn instance. The reader then continues
        // with that subclass's fields.
        if (temp_Leaf == WifiManagementLeaf.WifiOn)
        {
          var result = new WifiManagementRequestLeafAttributeWifiOn();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.WifiOff)
        {
          var result = new WifiManagementRequestLeafAttributeWifiOff();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.WifiJoin)
        {
          var result = new WifiManagementRequestLeafAttributeWifiJoin();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.WifiLeave)
        {
          var result = new WifiManagementRequestLeafAttributeWifiLeave();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetCountryCode)
        {
          var result = new WifiManagementRequestLeafAttributeSetCountryCode();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetCountryCode)
        {
          var result = new WifiManagementRequestLeafAttributeGetCountryCode();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.ScanWifiNetwork)
        {
          var result = new WifiManagementRequestLeafAttributeScanWifiNetwork();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetApInfo)
        {
          var result = new WifiManagementRequestLeafAttributeGetApInfo();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetStaStatus)
        {
          var result = new WifiManagementRequestLeafAttributeGetStaStatus();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetRoamingControl)
        {
          var result = new WifiManagementRequestLeafAttributeSetRoamingControl();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetRoamingControl)
        {
          var result = new WifiManagementRequestLeafAttributeGetRoamingControl();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetWifiBand)
        {
          var result = new WifiManagementRequestLeafAttributeSetWifiBand();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetWifiBand)
        {
          var result = new WifiManagementRequestLeafAttributeGetWifiBand();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetWifiSleepParam)
        {
          var result = new WifiManagementRequestLeafAttributeSetWifiSleepParam();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetWifiSleepParam)
        {
          var result = new WifiManagementRequestLeafAttributeGetWifiSleepParam();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetWifiMacAddress)
        {
          var result = new WifiManagementRequestLeafAttributeGetWifiMacAddress();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetupApMode)
        {
          var result = new WifiManagementRequestLeafAttributeSetupApMode();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetSoftApClients)
        {
          var result = new WifiManagementRequestLeafAttributeGetSoftApClients();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.WifiDown)
        {
          var result = new WifiManagementRequestLeafAttributeWifiDown();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetInterface)
        {
          var result = new WifiManagementRequestLeafAttributeGetInterface();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetEapMethodList)
        {
          var result = new WifiManagementRequestLeafAttributeGetEapMethodList();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetEapGeneralConfig)
        {
          var result = new WifiManagementRequestLeafAttributeSetEapGeneralConfig();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetEapCertification)
        {
          var result = new WifiManagementRequestLeafAttributeSetEapCertification();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.EapModAndExpCalculateResult)
        {
          var result = new WifiManagementRequestLeafAttributeEapModAndExpCalculateResult();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.HideSoftAp)
        {
          var result = new WifiManagementRequestLeafAttributeHideSoftAp();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.WifiJoinMesh)
        {
          var result = new WifiManagementRequestLeafAttributeWifiJoinMesh();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.EnableAMPDU)
        {
          var result = new WifiManagementRequestLeafAttributeEnableAMPDU();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.DisableAMPDU)
        {
          var result = new WifiManagementRequestLeafAttributeDisableAMPDU();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetSoftApSwitch)
        {
          var result = new WifiManagementRequestLeafAttributeSetSoftApSwitch();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.GetSoftApSwitch)
        {
          var result = new WifiManagementRequestLeafAttributeGetSoftApSwitch();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.Setsslcertification)
        {
          var result = new WifiManagementRequestLeafAttributeSetsslcertification();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        if (temp_Leaf == WifiManagementLeaf.SetScanSpecifiedSsid)
        {
          var result = new WifiManagementRequestLeafAttributeSetScanSpecifiedSsid();
          result.Leaf = temp_Leaf;
          unpacker.Result.Append(result.UnpackClassifiedFields(reader));
          return result;
        }
        // Reached when the byte matches no branch, including values with no named enum member,
        // since casting any byte to the enum succeeds. Default does not restrict Leaf, so it keeps
        // the raw value and reads no further bytes.
        var d = new WifiManagementRequestLeafAttributeDefault();
        d.Leaf = temp_Leaf;
        unpacker.Result.Append(d.UnpackClassifiedFields(reader));
        return d;
      }
      finally
      {
        // This runs after the return value has been chosen. If the Leaf read or the subclass read
        // recorded an error, the exception replaces the return.
        unpacker.Result.ThrowExceptionIfError();
      }
    }

    /// <summary>
    /// Prints only Leaf. Subclasses add their own fields after calling this.
    /// </summary>
    public override void WriteDescription(StringBuilder builder, string indent)
    {
      PrintableBase.PrintField("Leaf", Leaf, builder, indent, FieldDisplayMode.Default);
    }    


    /// <summary>
    /// Reads the bytes that follow Leaf. The reader must already be positioned just past the Leaf
    /// byte.
    /// </summary>
    protected abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader);
    /// <summary>
    /// The number of bytes that UnpackClassifiedFields reads and Pack writes after Leaf.
    /// </summary>
    protected abstract int GetSpecificByteLength();

    /// <summary>
    /// Counts the single Leaf byte, so this always returns 1.
    /// </summary>
    protected int GetCommonByteLength()
    {
      var length = 0;
      length++;
      return length;
    }
    /// <summary>
    /// For example, a subclass with no extra fields reports 0, giving a total of 1.
    /// </summary>
    public int GetByteLength()
    {
      return GetCommonByteLength() + GetSpecificByteLength();
    }
    /// <summary>
    /// Routes the interface call to the public method.
    /// </summary>
    int IHasByteLength.IGetByteLength()
    {
      return GetByteLength();
    }
  }
}
