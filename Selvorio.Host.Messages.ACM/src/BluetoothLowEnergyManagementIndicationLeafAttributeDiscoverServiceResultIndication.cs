/*
 * Models a Bluetooth Low Energy management indication that carries a device address and a list of
 * service records, and turns it into bytes and back. Pack writes the base fields, the address, a
 * one-byte record count and the records; UnpackClassifiedFields reads the fields after the base
 * part back in that order, and GetSpecificByteLength has to agree with both. The count is computed
 * from the list rather than kept separately. The descriptor classes publish the address, count and
 * list to the framework, with the count read-only and linked to the list.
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
/// The DiscoverServiceResultIndication message is used to indicate the result of a DiscoverAllPrimaryServicesRequest to GATT server to discover all the primary services.
/// </summary>
public class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication
     : BluetoothLowEnergyManagementIndicationLeafAttribute
     , System.IEquatable<BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication>, IHasByteLength {
  
    /// <summary>
    /// Backing field for BdAddress, created in the constructor and protected from null by the
    /// setter.
    /// </summary>
    private MacAddress bdAddress;
    /// <summary>
    /// Backing list of service records that ItemCount, Pack and the byte length are all computed
    /// from.
    /// </summary>
    private IList<ServiceRecord> serviceRecords;
    #pragma warning disable 1591

    //Required by unpacker - do not hide
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication()
    {
        // Created up front so that unpacking can fill the address and clear the list in place.
        this.bdAddress = new MacAddress();
        this.serviceRecords = new BoundedList<ServiceRecord>();
        // Sets the classifier through the base property; the override below refuses any other
        // value afterwards.
        base.Leaf = BluetoothLowEnergyManagementLeaf.DiscoverServiceResultIndication;
    }

    /// <summary>
    /// Runs the parameterless constructor first, then appends the supplied records to the list it
    /// created.
    /// </summary>
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication(MacAddress bdAddress, IEnumerable<ServiceRecord> serviceRecords)
         : this()
    {
        // Uses the setter, so a null address throws ArgumentNullException.
        BdAddress = bdAddress;
        ListOps.AddRange(ServiceRecords, serviceRecords);
    }
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication(MacAddress bdAddress, params ServiceRecord[] serviceRecords)
         : this()
    {
        BdAddress = bdAddress;
        ListOps.AddRange(ServiceRecords, serviceRecords);
    }
    #pragma warning restore 1591

        public MacAddress BdAddress
        {
            get { return (this.bdAddress); }
            set
            {
                // Equal values are ignored without a change event; only a different, non-null
                // value is stored and announced.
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
        public byte ItemCount
        {
            // Always the current list length, so packing and describing never see a stale count.
            get { return ((byte)ServiceRecords.Count); }
        }
        public IList<ServiceRecord> ServiceRecords
        {
            get { return this.serviceRecords; }
            set
            {
                // Reassigning the current list does nothing; a different list must be non-null and
                // raises a change event.
                if(value == ServiceRecords)
                {
                }
                else
                {
                    if(value == null) { throw new ArgumentNullException(); }
                    serviceRecords = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ServiceRecords"));
                }
            }
        }

    public override BluetoothLowEnergyManagementLeaf Leaf
    {
        get {  return base.Leaf; }
        set
        {
            // Throws for any classifier other than DiscoverServiceResultIndication; setting the
            // same value has no effect.
            if(value != BluetoothLowEnergyManagementLeaf.DiscoverServiceResultIndication) { throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from DiscoverServiceResultIndication"); }
        }
    }

    public virtual bool Equals(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication other)
    {
        if(other == null) {
            return (false);
        }
		// Base fields, address and records must all match, and the records are compared in order.
		return ((base.Equals(other)) && BdAddress.Equals(other.BdAddress) && ServiceRecords.SequenceEqual(other.ServiceRecords));
    }
	
	public override bool Equals(BluetoothLowEnergyManagementIndicationLeafAttribute other)
    {
        // Subclass instances pass the type test; null or another leaf type returns false.
        if(other != null && typeof(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication).IsAssignableFrom(other.GetType())) {
            return (this.Equals((BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication)other));
        }
        return (false);
    }
	
    public override void Pack(IEndianBinaryWriter writer)
    {
        base.Pack(writer);
        // Writes address, count byte and then each record, the order UnpackClassifiedFields
        // expects.
        BdAddress.Pack(writer);
        writer.Write(ItemCount);
        foreach(ServiceRecord serviceRecord in ServiceRecords)
        {
            serviceRecord.Pack(writer);
        }
    }
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication CloneSpecific()
    {
        var result = new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication();
        
        // Builds the copy through the setters from clones of the address and the record list.
        result.BdAddress = (BdAddress.Clone());
        result.ServiceRecords = (ListOps.Clone(ServiceRecords));
        return (result);
    }
    protected override int GetSpecificByteLength()
    {
        int result = 0;
        // Adds 6 bytes for the address, 1 for the count and 6 per record; two records give 6 + 1 +
        // 12 = 19 bytes, which must equal what Pack produces.
        result += 6; // BdAddress
        result += 1; // ItemCount
        result += 6*ServiceRecords.Count;
        return (result);
    }
    /// <summary>
    /// Explicit interface member that forwards to GetByteLength.
    /// </summary>
    int IHasByteLength.IGetByteLength() { return GetByteLength(); } // Necessary to expose C# extension methods
    public override void WriteDescription(StringBuilder builder, string indent)
    {
        // Base fields first, then this message's fields in wire order.
        base.WriteDescription(builder, indent);
        PrintField("Bd Address", BdAddress, builder, indent, FieldDisplayMode.Optional);
        PrintField("Item Count", ItemCount, builder, indent, FieldDisplayMode.Optional);
        PrintField("Service Records", ServiceRecords, builder, indent, FieldDisplayMode.Optional);
    }

    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
        var unpacker = new PackableBase.Unpacker();
        // Errors on each field are handed to the unpacker with the field name instead of ending
        // the read, so later fields are still tried.
        try { BdAddress.Unpack(reader); } catch (Exception ex) { unpacker.HandleException(ex, "BdAddress", reader.BaseStream); }
        // Stays zero if the count byte cannot be read, leaving the list empty after the clear
        // below.
        byte countItemCount = (byte)0;
        try { countItemCount = reader.ReadByte(); } catch (Exception ex) { unpacker.HandleException(ex, "ItemCount", reader.BaseStream); }
        
        try
        {
            // Emptied first so unpacking into a used object replaces rather than appends.
            ServiceRecords.Clear();
            // Keeps reading until the list holds as many records as the count; a failure stops the
            // loop, keeps the records already added and reports under ServiceRecords.
            while (ServiceRecords.Count < countItemCount)
            {
                ServiceRecord serviceRecord = new ServiceRecord();
                serviceRecord.Unpack(reader);
                ServiceRecords.Add(serviceRecord);
            }
        }
        catch (Exception ex) { unpacker.HandleException(ex, "ServiceRecords", reader.BaseStream); }
        // Returns the outcome gathered from every field error reported above.
        return (unpacker.Result);
    }
	#region IClassifiedPackable Implementation
	/// <summary>
	/// Object-typed clone required by the classified-packable contract.
	/// </summary>
	public override object Clone() { return(CloneSpecific()); }
	#endregion // IClassifiedPackable Implementation
}

/// <summary>
/// Registers the three fields with the framework in the same order they are packed.
/// </summary>
internal class _BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication> {
    public _BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_Descriptor() : base("BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication", "Bluetooth Low Energy Management Indication Leaf Attribute Discover Service Result Indication", "", null) {}
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
        return new IFieldDescriptor[] {
            new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_BdAddressFieldDescriptor(),
            new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ItemCountFieldDescriptor(),
            new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ServiceRecordsFieldDescriptor(),
        };
    }
}

#region Field Descriptors
#pragma warning disable 1591


internal class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_BdAddressFieldDescriptor : FieldDescriptor<MacAddress, BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication> {
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_BdAddressFieldDescriptor() : base("BdAddress", "Bd Address", "") {}
    public override MacAddress GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication parent) { return (parent.BdAddress); }
    public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication parent, MacAddress value) { parent.BdAddress = (value); }
}
internal class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ItemCountFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication> {
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ItemCountFieldDescriptor() : base("ItemCount", "Item Count", "") {}
    /// <summary>
    /// Not settable, since the value only mirrors the record list length.
    /// </summary>
    public override bool CanSetValue { get { return false; } }
    
    public override byte GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication parent) { return (parent.ItemCount); }
}
internal class BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ServiceRecordsFieldDescriptor : FieldDescriptor<IList<ServiceRecord>, BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication> {
    public BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ServiceRecordsFieldDescriptor() : base("ServiceRecords", "Service Records", "") {}
    /// <summary>
    /// Points the list at the ItemCount descriptor as its count field.
    /// </summary>
    public override IListFieldInfo GetListInfo() { return new ListFieldInfo<ServiceRecord>(null, null, new BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication_ItemCountFieldDescriptor(), null); }
    public override IList<ServiceRecord> GetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication parent) { return (parent.ServiceRecords); }
    public override void SetValue(BluetoothLowEnergyManagementIndicationLeafAttributeDiscoverServiceResultIndication parent, IList<ServiceRecord> value) { parent.ServiceRecords = (value); }
}
#pragma warning restore 1591
#endregion // Field Descriptors
}
