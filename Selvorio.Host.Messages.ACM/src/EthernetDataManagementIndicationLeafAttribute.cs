/*
 * Holds the Leaf byte at the start of every indication leaf attribute and turns a byte stream into
 * the matching subclass. StaticUnpack reads that byte and builds the SendDataToHost subclass for
 * value 1 or the Default subclass for any other value. It then passes the rest of the stream to
 * that subclass's UnpackClassifiedFields. Pack, WriteDescription and GetByteLength follow the same
 * split: this class writes, prints and counts the Leaf byte, and each subclass adds its own
 * fields.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Utilities;

#region EthernetDataManagementIndicationLeafAttribute Class

namespace Selvorio.Host.Messages.ACM {
  /// <summary>
  /// Packet and Unpacket Ethernet Data Management Indication Leaf Attribute ,to reference spec  [Cmd: Data Management Command; Leaf:(Send Data to Wifi:0; Send data to Host:1); Indication:1]
  /// </summary>
  public abstract class EthernetDataManagementIndicationLeafAttribute : PackableNotifyBase, ICloneable, IHasByteLength, IEquatable<EthernetDataManagementIndicationLeafAttribute> {
    
    /// <summary>
    /// Backing store for Leaf; it starts as SendDataToWifi, the zero value, until it is set or
    /// unpacked.
    /// </summary>
    private EthernetDataManagementLeaf leaf;
    
    public EthernetDataManagementIndicationLeafAttribute() : base() {
      this.leaf = EthernetDataManagementLeaf.SendDataToWifi;
    }
    
    /// <summary>
    /// Leaf
    /// </summary>
    public virtual EthernetDataManagementLeaf Leaf {
      get {
        return this.leaf;
      }
      set {
        // An equal value returns early, so PropertyChanged fires only on a real change.
        if (value == this.Leaf) 
          return ;
        this.leaf = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
      }
    }
    
    protected override Endianness GetEndianness() {
      // Reports little-endian byte order to the base class for this structure.
      return Endianness.LittleEndian;
    }
    
    public virtual bool Equals(EthernetDataManagementIndicationLeafAttribute other) {
      // Compares Leaf only; subclasses override this to also require a matching type and their own
      // fields.
      if ((object)other == null) 
        return false;
      return this.Leaf.Equals(other.Leaf);
    }
    
    public override void Pack(IEndianBinaryWriter writer) {
      writer.Write(((byte)(this.Leaf)));
    }
    
    public override Utilities.ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader) {
      // This instance path reads the Leaf byte into this object, then the subclass fields, and
      // merges both results without throwing. On a subclass whose Leaf setter rejects the byte
      // read, for example byte 0 on the SendDataToHost subclass, the setter's exception is
      // recorded under Leaf and the subclass fields are still read.
      Utilities.ValidatedUnpackResult result = this.UnpackCommonFields(ref reader);
      result.Append(this.UnpackClassifiedFields(reader));
      return result;
    }
    
    protected Utilities.ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader) {
      Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
      // Leaf
      try {
        // The byte is cast as it is, so a value outside the enum such as 7 is kept unchanged.
        this.Leaf = ((EthernetDataManagementLeaf)(reader.ReadByte()));
      }
      catch (Exception __ex) {
        unpacker.HandleException(__ex, "Leaf", reader.BaseStream);
      }
      return unpacker.Result;
    }
    
    protected abstract Utilities.ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
    
    /// <summary>
    /// Static unpack method to create derived class from binary.
    /// </summary>
    /// <returns>The unpacked object</returns>
    /// <exception cref="ValidatedUnpackException">The binary representation is malformed.</exception>
    public static EthernetDataManagementIndicationLeafAttribute StaticUnpack(IEndianBinaryReader reader) {
      Selvorio.MetaStructure.Framework.PackableBase.Unpacker unpacker = new Selvorio.MetaStructure.Framework.PackableBase.Unpacker();
      // Stays SendDataToWifi if the read fails, and that value routes to the Default subclass
      // below.
      Selvorio.Host.Messages.ACM.EthernetDataManagementLeaf leaf = EthernetDataManagementLeaf.SendDataToWifi;
      // Leaf
      try {
        leaf = ((EthernetDataManagementLeaf)(reader.ReadByte()));
      }
      catch (Exception __ex) {
        unpacker.HandleException(__ex, "Leaf", reader.BaseStream);
      }
      try {
        // Byte 1 selects the subclass that carries a length-prefixed packet.
        if ((leaf == Selvorio.Host.Messages.ACM.EthernetDataManagementLeaf.SendDataToHost)) {
          Selvorio.Host.Messages.ACM.EthernetDataManagementIndicationLeafAttributeSendDataToHost derived = new Selvorio.Host.Messages.ACM.EthernetDataManagementIndicationLeafAttributeSendDataToHost();
          derived.Leaf = leaf;
          unpacker.Result.Append(derived.UnpackClassifiedFields(reader));
          return derived;
        }
        // Every other value, including 0 and unknown bytes, goes to the Default subclass, which
        // keeps the raw value in Leaf.
        Selvorio.Host.Messages.ACM.EthernetDataManagementIndicationLeafAttributeDefault derivedDefault = new Selvorio.Host.Messages.ACM.EthernetDataManagementIndicationLeafAttributeDefault();
        derivedDefault.Leaf = leaf;
        unpacker.Result.Append(derivedDefault.UnpackClassifiedFields(reader));
        return derivedDefault;
      }
      finally {
        // Runs after the return value is chosen; if the Leaf read or the subclass read recorded an
        // error, the exception raised here replaces the returned object.
        unpacker.Result.ThrowExceptionIfError();
      }
    }
    
    public override void WriteDescription(System.Text.StringBuilder builder, string indent) {
      PrintableBase.PrintField("Leaf", this.Leaf, builder, indent);
    }
    
    protected int GetCommonByteLength() {
      int length = 0;
      // One byte for the Leaf field written by Pack.
      length = (length + 1);
      return length;
    }
    
    public int GetByteLength() {
      // For a SendDataToHost attribute with a 10-byte packet this gives 1 + 2 + 10 = 13.
      return this.GetCommonByteLength() + this.GetSpecificByteLength();
    }
    
    protected abstract int GetSpecificByteLength();
    
    public abstract object Clone();
    
    int Utilities.IHasByteLength.IGetByteLength() {
      return this.GetByteLength();
    }
  }
}
#endregion
