/*
 * Models a Bluetooth Low Energy management indication that carries a device address and a list of
 * characteristic records, and turns it into bytes and back. Pack writes the base fields, the
 * address, a one-byte count and then each record; UnpackClassifiedFields reads the fields after
 * the base part in the same order, and GetSpecificByteLength must add up to those same bytes. The
 * count is never stored: it is taken from the list length each time. The descriptor classes at the
 * end expose the three fields by name to the framework, with the count read-only and tied to the
 * list.
 */
namespace Selvorio.Host.Messages.ACM
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Text;
	using Selvorio.MetaStructure.Framework;
	using Utilities;
	using System.ComponentModel;
/// <summary>
/// The DiscoverCharacteristicsResultIndication message is used to indicate the result of a DiscoverAllPrimaryServicesResultIndication request by generic access module to GATT client to discover all the characteristic declaration attributes for a given service
/// </summary>
public class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication
     : BluetoothLowEnergyManagementIndicationLeafAttribute
     , System.IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication>, IHasByteLength {
  
    /// <summary>
    /// Backing field for BdAddress; set in the constructor and guarded against null by the setter,
    /// so it is not null once the object exists.
    /// </summary>
    private MacAddress bdAddress;
    /// <summary>
    /// Backing field for the record list; ItemCount, Pack and the byte length are all computed from
    /// it.
    /// </summary>
    private IList<CharacteristicsRecord> characteristicsRecords;
    #pragma warning disable 1591

    //Required by unpacker - do not hide
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication()
    {
        // Both members are created here so that later code can call Unpack on the address and
        // Clear on the list without null checks.
        this.bdAddress = new MacAddress();
        this.characteristicsRecords = new BoundedList<CharacteristicsRecord>();
        // Writes the classifier through base.Leaf; the override below only accepts this same
        // value, so this is the way the classifier is fixed.
        base.Leaf = BluetoothLowEnergyManagementLeaf.DiscoverCharacteristicsResultIndication;
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the list already exists when the given
    /// records are added to it.
    /// </summary>
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication(MacAddress bdAddress, IEnumerable<CharacteristicsRecord> characteristicsRecords)
         : this()
    {
        // Goes through the property setter, so a null address throws ArgumentNullException.
        BdAddress = bdAddress;
        ListOps.AddRange(CharacteristicsRecords, characteristicsRecords);
    }
    /// <summary>
    /// Same as the enumerable overload, but takes the records as a params array.
    /// </summary>
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication(MacAddress bdAddress, params CharacteristicsRecord[] characteristicsRecords)
         : this()
    {
        BdAddress = bdAddress;
        ListOps.AddRange(CharacteristicsRecords, characteristicsRecords);
    }
    #pragma warning restore 1591

        public MacAddress BdAddress
        {
            get { return (this.bdAddress); }
            set
            {
                // An assignment equal to the current value under == does nothing and raises no
                // change event; the null check runs only when the value differs.
                if(value == BdAddress)
                {
                }
                else
                {
                    if(value == null) { throw new ArgumentNullException(); }
                    bdAddress = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("BdAddress"));
                }
            }
        }
        /// <summary>
        /// Derived from the list length on every read rather than stored, so it cannot drift from
        /// the records that Pack writes.
        /// </summary>
        public byte ItemCount
        {
            get { return ((byte)CharacteristicsRecords.Count); }
        }
        public IList<CharacteristicsRecord> CharacteristicsRecords
        {
            get { return this.characteristicsRecords; }
            set
            {
                // As with BdAddress, assigning the current list again is a no-op, and only a
                // different non-null list is stored and announced.
                if(value == CharacteristicsRecords)
                {
                }
                else
                {
                    if(value == null) { throw new ArgumentNullException(); }
                    characteristicsRecords = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("CharacteristicsRecords"));
                }
            }
        }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
        get {  return base.Leaf; }
        set
        {
            // Any other classifier throws; assigning the same value is accepted and changes
            // nothing.
            if(value != BluetoothLowEnergyManagementLeaf.DiscoverCharacteristicsResultIndication) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DiscoverCharacteristicsResultIndication"); }
        }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication other)
    {
        if(other == null) {
            return (false);
        }
		// Checks the base fields, then the address, then the records in order, so the same records
		// in a different order are not equal.
		return ((base.Equals(other)) && BdAddress.Equals(other.BdAddress) && CharacteristicsRecords.SequenceEqual(other.CharacteristicsRecords));
    }
	
	public override bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
    {
        // Accepts any object whose type is this class or derives from it; null or another leaf
        // type gives false.
        if(other != null && typeof(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication).IsAssignableFrom(other.GetType())) {
            return (this.Equals((BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication)other));
        }
        return (false);
    }
	
    public override void Pack(IEndianBinaryWriter writer)
    {
        base.Pack(writer);
        // Field order here is the wire layout, and UnpackClassifiedFields reads the address, count
        // and records in this same order.
        BdAddress.Pack(writer);
        // The count is written as one byte ahead of the records so a reader knows how many follow.
        writer.Write(ItemCount);
        foreach(CharacteristicsRecord characteristicsRecord in CharacteristicsRecords)
        {
            characteristicsRecord.Pack(writer);
        }
    }
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication CloneSpecific()
    {
        var result = new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication();
        
        // Fills a fresh instance through the property setters with clones of the address and the
        // list.
        result.BdAddress = (BdAddress.Clone());
        result.CharacteristicsRecords = (ListOps.Clone(CharacteristicsRecords));
        return (result);
    }
    protected override int GetSpecificByteLength()
    {
        int result = 0;
        // Counts 6 bytes for the address, 1 for the count and 20 for each record; with 3 records
        // this gives 6 + 1 + 60 = 67 bytes, and it must match what Pack writes.
        result += 6; // BdAddress
        result += 1; // ItemCount
        result += 20*CharacteristicsRecords.Count;
        return (result);
    }
    /// <summary>
    /// Explicit interface member that forwards to GetByteLength.
    /// </summary>
    int IHasByteLength.IGetByteLength() { return GetByteLength(); } // Necessary to expose C# extension methods
    public override void WriteDescription(StringBuilder builder, string indent)
    {
        // Prints the base fields first, then this message's fields in wire order.
        base.WriteDescription(builder, indent);
        PrintField("Bd Address", BdAddress, builder, indent, FieldDisplayMode.Optional);
        PrintField("Item Count", ItemCount, builder, indent, FieldDisplayMode.Optional);
        PrintField("Characteristics Records", CharacteristicsRecords, builder, indent, FieldDisplayMode.Optional);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
        var unpacker = new PackableBase.Unpacker();
        // Each field is read in its own try block, so a failure is passed to the unpacker with the
        // field name and the stream, and reading goes on with the next field.
        try { BdAddress.Unpack(reader); } catch (Exception ex) { unpacker.HandleException(ex, "BdAddress", reader.BaseStream); }
        // Starts at zero, so if the count byte cannot be read the list is cleared and stays empty.
        byte countItemCount = (byte)0;
        try { countItemCount = reader.ReadByte(); } catch (Exception ex) { unpacker.HandleException(ex, "ItemCount", reader.BaseStream); }
        
        try
        {
            // Clearing first keeps a second unpack into the same object from appending to old
            // records.
            CharacteristicsRecords.Clear();
            // Reads records until the list reaches the count; if a record fails partway, the
            // records read so far stay in the list and the error goes to the unpacker.
            while (CharacteristicsRecords.Count < countItemCount)
            {
                CharacteristicsRecord characteristicsRecord = new CharacteristicsRecord();
                characteristicsRecord.Unpack(reader);
                CharacteristicsRecords.Add(characteristicsRecord);
            }
        }
        catch (Exception ex) { unpacker.HandleException(ex, "CharacteristicsRecords", reader.BaseStream); }
        // The outcome gathers every field error reported above.
        return (unpacker.Result);
    }
	#region IClassifiedPackable Implementation
	/// <summary>
	/// Object-typed clone for the classified-packable contract, returning the typed copy.
	/// </summary>
	public override object Clone() { return(CloneSpecific()); }
	#endregion // IClassifiedPackable Implementation
}

/// <summary>
/// Lists the message's fields for the framework in wire order: address, count, records.
/// </summary>
internal class _BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication> {
    public _BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_Descriptor() : base("BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication", "Bluetooth Low Energy Management Indication Leaf Attribute Discover Characteristics Result Indication", "", null) {}
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
        return new IFieldDescriptor[] {
            new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_BdAddressFieldDescriptor(),
            new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_ItemCountFieldDescriptor(),
            new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_CharacteristicsRecordsFieldDescriptor(),
        };
    }
}

#region Field Descriptors
#pragma warning disable 1591


internal class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_BdAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication> {
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_BdAddressFieldDescriptor() : base("BdAddress", "Bd Address", "") {}
    public override MacAddress GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication parent) { return (parent.BdAddress); }
    public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication parent, MacAddress value) { parent.BdAddress = (value); }
}
internal class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_ItemCountFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication> {
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_ItemCountFieldDescriptor() : base("ItemCount", "Item Count", "") {}
    /// <summary>
    /// Reports the count as not settable, since it only reflects the list length.
    /// </summary>
    public override bool CanSetValue { get { return false; } }
    
    public override byte GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication parent) { return (parent.ItemCount); }
}
internal class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_CharacteristicsRecordsFieldDescriptor : FieldDescriptor<IList<CharacteristicsRecord>, BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication> {
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_CharacteristicsRecordsFieldDescriptor() : base("CharacteristicsRecords", "Characteristics Records", "") {}
    /// <summary>
    /// Names the ItemCount descriptor as the list's count field, linking the records to the byte
    /// that says how many there are.
    /// </summary>
    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<CharacteristicsRecord>(null, null, new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication_ItemCountFieldDescriptor(), null); }
    public override IList<CharacteristicsRecord> GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication parent) { return (parent.CharacteristicsRecords); }
    public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverCharacteristicsResultIndication parent, IList<CharacteristicsRecord> value) { parent.CharacteristicsRecords = (value); }
}
#pragma warning restore 1591
#endregion // Field Descriptors
}
