using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM {

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf BtSendData
 */
public class BluetoothManagementRequestLeafAttributeBtSendData : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeBtSendData>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  // Private fields

  // Remote Address - 
  private MacAddress remoteAddress;

  // Data Value - 
  private IList<byte> dataValue;

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeBtSendData() {
    // Non-null defaults let Unpack fill the address and list in place.
    this.remoteAddress = new MacAddress();

    this.dataValue = new BoundedList<byte>();

    // Goes to the base setter, because the overriding Leaf setter above only checks the value.
    base.Leaf = BluetoothManagementLeaf.BtSendData;
  }

  /**
   * PUBLIC - Constructor
   * @param remoteAddress
   *   Parameter to specify initial value of field Remote Address
   * @param dataValue
   *   Collection to specify initial values of field Data Value
   */
  public BluetoothManagementRequestLeafAttributeBtSendData(MacAddress remoteAddress, IEnumerable<byte> dataValue) : this() {
    // A null address throws through the setter.
    RemoteAddress = remoteAddress;

    // Appends to the empty list created by this() instead of keeping the caller's collection.
    ListOps.AddRange(DataValue, dataValue);
  }

  /**
   * PUBLIC - Constructor
   * @param remoteAddress
   *   Parameter to specify initial value of field Remote Address
   * @param dataValue
   *   Array to specify initial values of field Data Value
   */
  public BluetoothManagementRequestLeafAttributeBtSendData(MacAddress remoteAddress, params byte[] dataValue) : this() {
    RemoteAddress = remoteAddress;

    // When only an address is passed, the params array is empty and DataValue stays empty.
    ListOps.AddRange(DataValue, dataValue);
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Get/set the value of Remote Address
   */
  public MacAddress RemoteAddress {
    get {
      return remoteAddress;
    }
    set {
      // Assigning the instance already held raises no PropertyChanged. The field starts non-null
      // and null is refused, so the getter never returns null.
      if (value != RemoteAddress) {
        if (value == null) {
          throw new ArgumentNullException();
        }
        else {
          remoteAddress = value;

          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RemoteAddress"));
        }
      }
    }
  }

  /**
   * PUBLIC - Get the value of Data Length
   */
  public ushort DataLength { 
    get {
      // Derived from the list on every read, so it follows the list size. There is no setter;
      // change the length by changing DataValue.
      return (ushort)DataValue.Count;
    }
  }

  /**
   * PUBLIC - Get/set the value of Data Value
   */
  public IList<byte> DataValue {
    get {
      return dataValue;
    }
    set {
      // Null is refused, and the given list is kept as is rather than copied. A caller holding
      // that list sees the Clear and Add calls made by UnpackClassifiedFields.
      if (value != DataValue) {
        if (value == null) {
          throw new ArgumentNullException();
        }
        else {
          dataValue = value;

          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DataValue"));
        }
      }
    }
  }

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      // Only the classifier this type was built with is accepted, and accepting it changes
      // nothing. Any other value throws, so an instance can't be turned into another leaf.
      if (value != BluetoothManagementLeaf.BtSendData) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from BtSendData");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeBtSendData other) {
    if (other == null) {
      return false;
    }
    else {
      // The address is compared with Equals and the data element by element, so two different
      // lists holding the same bytes count as equal. base.Equals covers the inherited fields.
      return base.Equals(other) && this.RemoteAddress.Equals(other.RemoteAddress)
        && DataValue.SequenceEqual(other.DataValue);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    // Accepts this type or a subclass of it. Any other leaf attribute type compares unequal,
    // whatever its contents.
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeBtSendData).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeBtSendData)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    // Base fields go first. The order of the writes here must match UnpackClassifiedFields and the
    // sum in GetSpecificByteLength.
    base.Pack(writer);

    RemoteAddress.Pack(writer);

    // The length goes before the data so a reader knows how many bytes follow. It comes from
    // DataValue.Count and is not stored separately.
    writer.Write(DataLength);

    for (int i = 0; i < DataValue.Count; ++i) {
      writer.Write(DataValue[i]);
    }
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeBtSendData CloneSpecific() {
    BluetoothManagementRequestLeafAttributeBtSendData copy = new BluetoothManagementRequestLeafAttributeBtSendData();

    // The copy is filled through the setters with the Clone results of the address and the list.
    copy.RemoteAddress = this.RemoteAddress.Clone();

    copy.DataValue = ListOps.Clone(this.DataValue);

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Bytes this leaf adds after the base part: 6 for the remote address, 2 for the length prefix,
    // then one per data byte. For example, 3 data bytes give 6 + 2 + 3 = 11.
    int length = 0;

    length += 6;

    length += 2;

    length += DataValue.Count;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    // Explicit interface member; it forwards to GetByteLength of the base.
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);

    PrintField("Remote Address", RemoteAddress, builder, indent);
    // Prints the derived count rather than a stored value.
    PrintField("Data Length", DataLength, builder, indent);
    PrintField("Data Value", DataValue, builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    // Collects failures from the field reads below; its Result is what this method returns.
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    try {
      // Fields are read in the order Pack writes them: address, length, data. Each read has its
      // own try block, so a failure is handed to the unpacker with that field's name and the
      // stream.
      RemoteAddress.Unpack(reader);
    }
    catch (Exception ex) {
      unpacker.HandleException(ex, "RemoteAddress", reader.BaseStream);
    }

    // Stays 0 if the length can't be read, so the data step below then clears the list and reads
    // nothing.
    ushort DataValueLength = 0;

    try {
      // The length prefix is a 16-bit unsigned value, matching the ushort that Pack writes.
      DataValueLength = reader.ReadUInt16();
    }
    catch (Exception ex) {
      unpacker.HandleException(ex, "DataLength", reader.BaseStream);
    }

    try {
      // The list is cleared before reading, so bytes from an earlier unpack or from the
      // constructor never stay in front of the new data. If reading fails partway, the list keeps
      // only the bytes read before the failure.
      DataValue.Clear();

      // Reads exactly the count given by the length prefix. A length of 0 leaves the list empty.
      while (DataValue.Count < DataValueLength) {
        byte tmpDataValue = reader.ReadByte();

        DataValue.Add(tmpDataValue);
      }
    }
    catch (Exception ex) {
      unpacker.HandleException(ex, "DataValue", reader.BaseStream);
    }

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeBtSendData
 */
class _BluetoothManagementRequestLeafAttributeBtSendData_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeBtSendData> {
  public _BluetoothManagementRequestLeafAttributeBtSendData_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeBtSendData", "Bluetooth Management Request Leaf Attribute  Bt Send Data", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    // This order mirrors the order Pack writes the fields in.
    return new IFieldDescriptor[] {
      new BluetoothManagementRequestLeafAttributeBtSendData_RemoteAddressFieldDescriptor(),
      new BluetoothManagementRequestLeafAttributeBtSendData_DataLengthFieldDescriptor(),
      new BluetoothManagementRequestLeafAttributeBtSendData_DataValueFieldDescriptor(),
    };
  }

}

/**
 * DESCRIPTOR FOR FIELD REMOTEADDRESS OF BluetoothManagementRequestLeafAttributeBtSendData
 */
class BluetoothManagementRequestLeafAttributeBtSendData_RemoteAddressFieldDescriptor : 
  FieldDescriptor<MacAddress, BluetoothManagementRequestLeafAttributeBtSendData> {
  public BluetoothManagementRequestLeafAttributeBtSendData_RemoteAddressFieldDescriptor() : 
    base("RemoteAddress", "Remote Address", "") { }

  public override MacAddress GetValue(BluetoothManagementRequestLeafAttributeBtSendData parent) {
    return parent.RemoteAddress;
  }

  public override void SetValue(BluetoothManagementRequestLeafAttributeBtSendData parent, MacAddress value) {
    parent.RemoteAddress = value;
  }
}

/**
 * DESCRIPTOR FOR FIELD DATALENGTH OF BluetoothManagementRequestLeafAttributeBtSendData
 */
class BluetoothManagementRequestLeafAttributeBtSendData_DataLengthFieldDescriptor : 
  FieldDescriptor<ushort, BluetoothManagementRequestLeafAttributeBtSendData> {
  public BluetoothManagementRequestLeafAttributeBtSendData_DataLengthFieldDescriptor() : 
    base("DataLength", "Data Length", "") { }

  public override bool HasMaximumValue { get { return true; } }

  public override ushort MaximumValue { get { return (ushort)994; } }

  /// <summary>
  /// Read-only because the value is derived from DataValue, which is why this descriptor has no
  /// SetValue override.
  /// </summary>
  public override bool CanSetValue { get { return false; } }

  public override ushort GetValue(BluetoothManagementRequestLeafAttributeBtSendData parent) {
    return parent.DataLength;
  }
}

/**
 * DESCRIPTOR FOR FIELD DATAVALUE OF BluetoothManagementRequestLeafAttributeBtSendData
 */
class BluetoothManagementRequestLeafAttributeBtSendData_DataValueFieldDescriptor : 
  FieldDescriptor<IList<byte>, BluetoothManagementRequestLeafAttributeBtSendData> {
  public BluetoothManagementRequestLeafAttributeBtSendData_DataValueFieldDescriptor() : 
    base("DataValue", "Data Value", "") { }

  public override IListFieldInfo GetListInfo() {
    // Names the Data Length descriptor as the length field of this list, tying the list count to
    // that field. A new descriptor instance is built on each call.
    return new ListFieldInfo<byte>(null, null, new BluetoothManagementRequestLeafAttributeBtSendData_DataLengthFieldDescriptor(), null);
  }

  public override IList<byte> GetValue(BluetoothManagementRequestLeafAttributeBtSendData parent) {
    return parent.DataValue;
  }

  public override void SetValue(BluetoothManagementRequestLeafAttributeBtSendData parent, IList<byte> value) {
    // Goes through the property setter, so null throws and the list is kept without copying.
    parent.DataValue = value;
  }
}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Default leaf attribute
 */
public class BluetoothManagementRequestLeafAttributeDefault : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeDefault>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeDefault() {
    // Unlike the other leaf classes here, this one does not override Leaf. Nothing in this class
    // keeps the classifier at BtOn after construction.
    Leaf = BluetoothManagementLeaf.BtOn;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeDefault other) {
    if (other == null) {
      return false;
    }
    else {
      // This type has no fields of its own, so equality rests entirely on the base fields.
      return base.Equals(other);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    // Accepts this type or a subclass; other leaf attribute types compare unequal.
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeDefault).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeDefault)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeDefault CloneSpecific() {
    // There are no fields to copy beyond the classifier.
    BluetoothManagementRequestLeafAttributeDefault copy = new BluetoothManagementRequestLeafAttributeDefault();
    copy.Leaf = this.Leaf;

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Adds no bytes after the base part. Pack and UnpackClassifiedFields likewise write and read
    // nothing of their own.
    int length = 0;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    // With no fields to read, no failure is recorded at this level.
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeDefault
 */
class _BluetoothManagementRequestLeafAttributeDefault_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeDefault> {
  public _BluetoothManagementRequestLeafAttributeDefault_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeDefault", "Bluetooth Management Request Leaf Attribute  Default", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    // Empty because the type has no fields of its own.
    return new IFieldDescriptor[] {
    };
  }

}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf GetBtAddress
 */
public class BluetoothManagementRequestLeafAttributeGetBtAddress : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeGetBtAddress>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeGetBtAddress() {
    // A request with no payload: only the classifier, set through the base setter, tells it
    // apart.
    base.Leaf = BluetoothManagementLeaf.GetBtAddress;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      // Only GetBtAddress is accepted; any other value throws.
      if (value != BluetoothManagementLeaf.GetBtAddress) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtAddress");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetBtAddress other) {
    if (other == null) {
      return false;
    }
    else {
      return base.Equals(other);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeGetBtAddress).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeGetBtAddress)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeGetBtAddress CloneSpecific() {
    // There is nothing to copy beyond the classifier that the constructor sets.
    BluetoothManagementRequestLeafAttributeGetBtAddress copy = new BluetoothManagementRequestLeafAttributeGetBtAddress();

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Adds no bytes after the base part, matching Pack, which writes only the base.
    int length = 0;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    // Reads nothing of its own, so no failure is recorded at this level.
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeGetBtAddress
 */
class _BluetoothManagementRequestLeafAttributeGetBtAddress_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeGetBtAddress> {
  public _BluetoothManagementRequestLeafAttributeGetBtAddress_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeGetBtAddress", "Bluetooth Management Request Leaf Attribute  Get Bt Address", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    return new IFieldDescriptor[] {
    };
  }

}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf GetBtConnectability
 */
public class BluetoothManagementRequestLeafAttributeGetBtConnectability : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeGetBtConnectability>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeGetBtConnectability() {
    // A request with no payload; only the classifier tells it apart.
    base.Leaf = BluetoothManagementLeaf.GetBtConnectability;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      if (value != BluetoothManagementLeaf.GetBtConnectability) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtConnectability");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetBtConnectability other) {
    if (other == null) {
      return false;
    }
    else {
      return base.Equals(other);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeGetBtConnectability).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeGetBtConnectability)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeGetBtConnectability CloneSpecific() {
    BluetoothManagementRequestLeafAttributeGetBtConnectability copy = new BluetoothManagementRequestLeafAttributeGetBtConnectability();

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Adds no bytes after the base part.
    int length = 0;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeGetBtConnectability
 */
class _BluetoothManagementRequestLeafAttributeGetBtConnectability_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeGetBtConnectability> {
  public _BluetoothManagementRequestLeafAttributeGetBtConnectability_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeGetBtConnectability", "Bluetooth Management Request Leaf Attribute  Get Bt Connectability", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    return new IFieldDescriptor[] {
    };
  }

}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf GetBTConnectionStatus
 */
public class BluetoothManagementRequestLeafAttributeGetBTConnectionStatus : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeGetBTConnectionStatus>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  // Private fields

  // Remote Bt Address - 
  private MacAddress remoteBtAddress;

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeGetBTConnectionStatus() {
    // A non-null default lets Unpack fill the address in place.
    this.remoteBtAddress = new MacAddress();

    base.Leaf = BluetoothManagementLeaf.GetBTConnectionStatus;
  }

  /**
   * PUBLIC - Constructor
   * @param remoteBtAddress
   *   Parameter to specify initial value of field Remote Bt Address
   */
  public BluetoothManagementRequestLeafAttributeGetBTConnectionStatus(MacAddress remoteBtAddress) : this() {
    // A null address throws through the setter.
    RemoteBtAddress = remoteBtAddress;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Get/set the value of Remote Bt Address
   */
  public MacAddress RemoteBtAddress {
    get {
      return remoteBtAddress;
    }
    set {
      // Assigning the instance already held raises no event. Null is refused, so the getter never
      // returns null.
      if (value != RemoteBtAddress) {
        if (value == null) {
          throw new ArgumentNullException();
        }
        else {
          remoteBtAddress = value;

          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RemoteBtAddress"));
        }
      }
    }
  }

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      // Only GetBTConnectionStatus is accepted; any other value throws.
      if (value != BluetoothManagementLeaf.GetBTConnectionStatus) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBTConnectionStatus");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetBTConnectionStatus other) {
    if (other == null) {
      return false;
    }
    else {
      // The remote address takes part in equality along with the base fields.
      return base.Equals(other) && this.RemoteBtAddress.Equals(other.RemoteBtAddress);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    // Accepts this type or a subclass; other leaf attribute types compare unequal.
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeGetBTConnectionStatus).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeGetBTConnectionStatus)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);

    // The address follows the base fields, in the same order UnpackClassifiedFields reads them.
    RemoteBtAddress.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeGetBTConnectionStatus CloneSpecific() {
    BluetoothManagementRequestLeafAttributeGetBTConnectionStatus copy = new BluetoothManagementRequestLeafAttributeGetBTConnectionStatus();

    // The copy gets the Clone result of the address through the setter.
    copy.RemoteBtAddress = this.RemoteBtAddress.Clone();

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    int length = 0;

    // Only the 6-byte slot for the remote address follows the base part.
    length += 6;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);

    PrintField("Remote Bt Address", RemoteBtAddress, builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    try {
      // A failure is handed to the unpacker under the field name RemoteBtAddress.
      RemoteBtAddress.Unpack(reader);
    }
    catch (Exception ex) {
      unpacker.HandleException(ex, "RemoteBtAddress", reader.BaseStream);
    }

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeGetBTConnectionStatus
 */
class _BluetoothManagementRequestLeafAttributeGetBTConnectionStatus_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeGetBTConnectionStatus> {
  public _BluetoothManagementRequestLeafAttributeGetBTConnectionStatus_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeGetBTConnectionStatus", "Bluetooth Management Request Leaf Attribute  Get BT Connection Status", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    return new IFieldDescriptor[] {
      new BluetoothManagementRequestLeafAttributeGetBTConnectionStatus_RemoteBtAddressFieldDescriptor(),
    };
  }

}

/**
 * DESCRIPTOR FOR FIELD REMOTEBTADDRESS OF BluetoothManagementRequestLeafAttributeGetBTConnectionStatus
 */
class BluetoothManagementRequestLeafAttributeGetBTConnectionStatus_RemoteBtAddressFieldDescriptor : 
  FieldDescriptor<MacAddress, BluetoothManagementRequestLeafAttributeGetBTConnectionStatus> {
  public BluetoothManagementRequestLeafAttributeGetBTConnectionStatus_RemoteBtAddressFieldDescriptor() : 
    base("RemoteBtAddress", "Remote Bt Address", "") { }

  public override MacAddress GetValue(BluetoothManagementRequestLeafAttributeGetBTConnectionStatus parent) {
    return parent.RemoteBtAddress;
  }

  public override void SetValue(BluetoothManagementRequestLeafAttributeGetBTConnectionStatus parent, MacAddress value) {
    parent.RemoteBtAddress = value;
  }
}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf GetBtDiscoverability
 */
public class BluetoothManagementRequestLeafAttributeGetBtDiscoverability : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeGetBtDiscoverability>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeGetBtDiscoverability() {
    // A request with no payload; only the classifier tells it apart.
    base.Leaf = BluetoothManagementLeaf.GetBtDiscoverability;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      if (value != BluetoothManagementLeaf.GetBtDiscoverability) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtDiscoverability");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetBtDiscoverability other) {
    if (other == null) {
      return false;
    }
    else {
      return base.Equals(other);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeGetBtDiscoverability).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeGetBtDiscoverability)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeGetBtDiscoverability CloneSpecific() {
    BluetoothManagementRequestLeafAttributeGetBtDiscoverability copy = new BluetoothManagementRequestLeafAttributeGetBtDiscoverability();

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Adds no bytes after the base part.
    int length = 0;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeGetBtDiscoverability
 */
class _BluetoothManagementRequestLeafAttributeGetBtDiscoverability_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeGetBtDiscoverability> {
  public _BluetoothManagementRequestLeafAttributeGetBtDiscoverability_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeGetBtDiscoverability", "Bluetooth Management Request Leaf Attribute  Get Bt Discoverability", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    return new IFieldDescriptor[] {
    };
  }

}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf GetBtMfiEapName
 */
public class BluetoothManagementRequestLeafAttributeGetBtMfiEapName : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeGetBtMfiEapName>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeGetBtMfiEapName() {
    // A request with no payload; only the classifier tells it apart.
    base.Leaf = BluetoothManagementLeaf.GetBtMfiEapName;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      if (value != BluetoothManagementLeaf.GetBtMfiEapName) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtMfiEapName");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetBtMfiEapName other) {
    if (other == null) {
      return false;
    }
    else {
      return base.Equals(other);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeGetBtMfiEapName).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeGetBtMfiEapName)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeGetBtMfiEapName CloneSpecific() {
    BluetoothManagementRequestLeafAttributeGetBtMfiEapName copy = new BluetoothManagementRequestLeafAttributeGetBtMfiEapName();

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Adds no bytes after the base part.
    int length = 0;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

/**
 * DESCRIPTOR FOR LEAF ATTRIBUTE: BluetoothManagementRequestLeafAttributeGetBtMfiEapName
 */
class _BluetoothManagementRequestLeafAttributeGetBtMfiEapName_Descriptor : StructureDescriptor<BluetoothManagementRequestLeafAttributeGetBtMfiEapName> {
  public _BluetoothManagementRequestLeafAttributeGetBtMfiEapName_Descriptor()
    : base("BluetoothManagementRequestLeafAttributeGetBtMfiEapName", "Bluetooth Management Request Leaf Attribute  Get Bt Mfi EAP Name", "", (ILengthFieldInfo)null) {
  }

  public override IEnumerable<IFieldDescriptor> GetFields() {
    return new IFieldDescriptor[] {
    };
  }

}

//  ------------------------------------------------------------------------------------------------------------------ 

/**
 * CLASS - Leaf attribute for BluetoothManagementLeaf GetBtMode
 */
public class BluetoothManagementRequestLeafAttributeGetBtMode : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeGetBtMode>, IHasByteLength {

  //  ----------------------------------------------------------------------------------------------------------------
  //  Constructors and Disposers

  /**
   * PUBLIC - Constructor
   */
  public BluetoothManagementRequestLeafAttributeGetBtMode() {
    // A request with no payload; only the classifier tells it apart.
    base.Leaf = BluetoothManagementLeaf.GetBtMode;
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Property Accessors

  /**
   * PUBLIC - Select the Leaf given by the classifier field
   */
  public override BluetoothManagementLeaf Leaf {
    get {
      return base.Leaf;
    }
    set {
      if (value != BluetoothManagementLeaf.GetBtMode) {
        throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBtMode");
      }
      else {
        // Do nothing.
      }
    }
  }

  //  ----------------------------------------------------------------------------------------------------------------
  // Public Methods

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public virtual bool Equals(BluetoothManagementRequestLeafAttributeGetBtMode other) {
    if (other == null) {
      return false;
    }
    else {
      return base.Equals(other);
    }
  }

  /**
   * PUBLIC - Returns true iff other is non-null and identical to this.
   */
  public override bool Equals(BluetoothManagementRequestLeafAttribute other) {
    if ((other != null) && typeof(BluetoothManagementRequestLeafAttributeGetBtMode).IsAssignableFrom(other.GetType())) {
      return Equals((BluetoothManagementRequestLeafAttributeGetBtMode)other);
    }
    else {
      return false;
    }
  }

  /**
   * PUBLIC - Pack the values of the fields of this data structure
   *          into the given buffer.
   */
  public override void Pack(IEndianBinaryWriter writer) {
    base.Pack(writer);
  }

  /**
   * PUBLIC - Returns a copy of this
   */
  public BluetoothManagementRequestLeafAttributeGetBtMode CloneSpecific() {
    BluetoothManagementRequestLeafAttributeGetBtMode copy = new BluetoothManagementRequestLeafAttributeGetBtMode();

    return copy;
  }

  /**
   * PROTECTED - Non-inlined part of GetLeaf data structure
   */
  protected override int GetSpecificByteLength() {
    // Adds no bytes after the base part.
    int length = 0;

    return length;
  }

  /**
   * BELOW MEMBERS ONLY REQUIRED TO BE PUBLIC FOR INTERFACE IMPLEMENTATION
   * Clients should not  use.
   */
  int IHasByteLength.IGetByteLength() {
    return GetByteLength();
  }

  /**
   * PUBLIC - Returns a string representation of this.
   */
  public override void WriteDescription(StringBuilder builder, string indent) {
    base.WriteDescription(builder, indent);
  }

  /**
   * PROTECTED - Unpacks the classified part of this from a buffer, and raises a ValidatedUnpackResult if required.
   */
  protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader) {
    PackableBase.Unpacker unpacker = new PackableBase.Unpacker();

    return unpacker.Result;
  }

  /**
   * PUBLIC - Clone
   */
  public override object Clone() {
    return CloneSpecific();
  }
}

}
