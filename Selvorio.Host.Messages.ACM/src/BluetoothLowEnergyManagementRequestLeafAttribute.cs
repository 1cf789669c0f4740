/*
 * Describes the wire layout of requests whose first byte selects a Bluetooth Low Energy management
 * operation, and rebuilds the matching request subclass from a byte stream. An internal descriptor
 * lists the 42 named byte values, 0 to 41, of the leaf enum with their display names. The abstract
 * request class owns the one-byte Leaf field: Pack writes it, UnpackCommonFields reads it and
 * GetCommonByteLength counts it. Subclasses supply the bytes after it through
 * UnpackClassifiedFields and GetSpecificByteLength. StaticUnpack reads the leaf byte first, picks
 * a subclass by comparing that byte, copies the leaf in and lets the subclass read the rest,
 * collecting errors in one unpacker that is checked before the result reaches the caller.
 */
using System.Linq;
using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;
using System.Collections;
using Selvorio.Host.Messages;
using Utilities;
using System.Xml.Serialization;
using System;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Text;
using Selvorio.Host.Messages.ACM;

namespace Selvorio.Host.Messages.ACM
{
#region DLL Internal Classes

/// <summary>
/// Maps each BluetoothLowEnergyManagementLeaf value to a name, a display name and its byte value,
/// so generic enum handling can list or show the leaf without reflecting over the enum itself.
/// </summary>
internal class _BluetoothLowEnergyManagementLeaf_Descriptor
    : EnumDescriptor<Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf, System.Byte>, IGetEntries
{
    /// <summary>
    /// Passes the enum's name, a spaced display name, an empty description and a false flag to the
    /// EnumDescriptor base; the meaning of the flag is defined by the base class.
    /// </summary>
    public _BluetoothLowEnergyManagementLeaf_Descriptor() : base("BluetoothLowEnergyManagementLeaf", "Bluetooth Low Energy Management Leaf", "", false)
    {
    }
    
    #region Methods Section

    /// <summary>
    /// Returns the full table of 42 entries with consecutive byte values 0 to 41 and no options
    /// set, so every listed value fits in the single byte that Pack writes.
    /// </summary>
    public override IEnumerable<EnumEntryDescriptor<System.Byte>> GetEntries()
    {
       // A new array is built on every call, so callers cannot change the table seen by later
       // callers; the cost is one allocation of 42 entries per call.
       return new []
       {
        new EnumEntryDescriptor<System.Byte>("BleOn" , "Ble On" , "" , 0 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleOff" , "Ble Off" , "" , 1 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleAddress" , "Set Ble Address" , "" , 2 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleAddress" , "Get Ble Address" , "" , 3 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleAdvertisementTxPower" , "Set Ble Advertisement Tx Power" , "" , 4 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleAdvertisementTxPower" , "Get Ble Advertisement Tx Power" , "" , 5 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleConnectionTxPower" , "Set Ble Connection Tx Power" , "" , 6 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleConnectionTxPower" , "Get Ble Connection Tx Power" , "" , 7 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetAdvertisementName" , "Set Advertisement Name" , "" , 8 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetAdvertisementName" , "Get Advertisement Name" , "" , 9 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("EnableAdvertise" , "Enable Advertise" , "" , 10 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("DisableAdvertise" , "Disable Advertise" , "" , 11 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleSendData" , "Ble Send Data" , "" , 12 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleReceiveIndicate" , "Ble Receive Indicate" , "" , 13 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleConnect" , "Ble Connect" , "" , 14 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleDisconnect" , "Ble Disconnect" , "" , 15 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleMasterScan" , "Ble Master Scan" , "" , 16 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleScanResultIndication" , "Ble Scan Result Indication" , "" , 17 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleConnectionStatus" , "Get Ble Connection Status" , "" , 18 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleConnectionStatusIndication" , "Ble Connection Status Indication" , "" , 19 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleRoleSet" , "Ble Role Set" , "" , 20 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleRoleGet" , "Ble Role Get" , "" , 21 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleOta" , "Ble OTa" , "" , 22 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleDefaultSetting" , "Ble Default Setting" , "" , 23 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleGetSlaveDeviceName" , "Ble Get Slave Device Name" , "" , 24 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleDiscover" , "Ble Discover" , "" , 25 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("DiscoverServiceResultIndication" , "Discover Service Result Indication" , "" , 26 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("DiscoverCharacteristicsResultIndication" , "Discover Characteristics Result Indication" , "" , 27 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleSetDataByHandle" , "Ble Set Data By Handle" , "" , 28 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleReceiveDataByHandle" , "Ble Receive Data by Handle" , "" , 29 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("BleReadValueOfHandle" , "Ble Read Value of Handle" , "" , 30 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleConnectionParameter" , "Set BLE Connection Parameter" , "" , 31 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleConnectionParameter" , "Get BLE Connection Parameter" , "" , 32 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleHandle" , "Set BLE Handle" , "" , 33 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleBroadcastNameSearch" , "Set BLE Broadcast Name Search" , "" , 34 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleHandle" , "Get BLE Handle" , "" , 35 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleBroadcastNameSearch" , "Get BLE Broadcast Name Search" , "" , 36 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleTeminalParameter" , "Set BLE Teminal Parameter" , "" , 37 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleTeminalParameter" , "Get BLE Teminal Parameter" , "" , 38 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleIDScan" , "Set BLE ID Scan" , "" , 39 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("SetBleIDBindAndUnBind" , "Set BLE ID Bind And UnBind" , "" , 40 , EnumEntryOptions.None ),
        new EnumEntryDescriptor<System.Byte>("GetBleBindConnectDeviceInfo" , "Get Ble Bind Connect Device info" , "" , 41 , EnumEntryOptions.None ),
       };
    }
    /// <summary>
    /// Explicit interface implementation that exposes the same entries through the non-generic
    /// IGetEntries contract.
    /// </summary>
    IEnumerable<IEnumEntryDescriptor> IGetEntries.IGetEntries()
    {
        // Relies on IEnumerable covariance to hand back the typed sequence as IEnumEntryDescriptor
        // items; the same sequence is produced with no copying or filtering.
        return GetEntries();
    }
    #endregion
    
}
/// <Summary>
/// Defines a request to Bluetooth Low Energy Management Leaf Attribute
/// </Summary>
/// <Description>
/// <para>Defines a request to Bluetooth Low Energy Management Leaf Attribute</para>
/// </Description>
public abstract class BluetoothLowEnergyManagementRequestLeafAttribute : PackableNotifyBase, IPackableType, ICustomType, ICloneable, IGetDescription, IBytePackable, IEndianPackable, IEndianWritable, IEndianReadable, IValidatedUnpackable, IHasByteLength, IEquatable<Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttribute>
{
    #region Local Variables Section

    /// <summary>
    /// Backing store for Leaf; it holds the discriminant that decides which subclass StaticUnpack
    /// builds and is the first byte on the wire.
    /// </summary>
    private BluetoothLowEnergyManagementLeaf leaf;

    #endregion

    #region Constructors Section

    /// <summary>
    /// Abstract, so only subclasses are created; each starts with the leaf set to BleOn until a
    /// caller or StaticUnpack assigns the real discriminant.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttribute() : base()
    {
        // Written to the field directly rather than through the property, so no PropertyChanged
        // event is raised while the object is being constructed.
        leaf = BluetoothLowEnergyManagementLeaf.BleOn;
    }
    
    #endregion
    
    #region Properties Section

    /// <summary>
    /// The operation selector for this request; its value is written as one byte by Pack and is the
    /// only field compared by Equals at this level.
    /// </summary>
    public virtual BluetoothLowEnergyManagementLeaf Leaf
    {
        // Getter
        get
        {
            return leaf;
        }
        // Setter
        set
        {
            // Compares against the Leaf property rather than the field, so a subclass that
            // overrides the getter decides what counts as a change; assigning the current value
            // does nothing and raises no event.
            if (value != Leaf)
            {
                leaf = value;
                // Raised only after the field holds the new value, so listeners reading Leaf in
                // their handler see the updated leaf.
                OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
            }
        }
    }

    #endregion

    #region Methods Section

    /// <summary>
    /// Each subclass reads its own fields that follow the leaf byte and returns their validation
    /// result; both ValidatedUnpack and StaticUnpack call this after the leaf has been read, so the
    /// reader is already past the first byte.
    /// </summary>
    protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);
    /// <summary>
    /// Each subclass must produce its own copy, since this class cannot know the subclass fields.
    /// </summary>
    public abstract object Clone();
    /// <summary>
    /// Each subclass returns the size of its own fields in bytes, which GetByteLength adds to the
    /// one leaf byte.
    /// </summary>
    protected abstract int GetSpecificByteLength();

    /// <summary>
    /// Declares big-endian order to the base class; a single byte reads the same in either order,
    /// so the choice only matters for wider values handled through the same endian-aware reader or
    /// writer.
    /// </summary>
    protected  override Endianness GetEndianness()
    {
        return Endianness.Big;
    }
    /// <Summary>
    /// Returns whether this instance of Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttribute is equivalent to another instance enumerated by its fields.
    /// </Summary>
    /// <param name='other'>
    /// The message to compare with this instance
    /// </param>
    /// <returns>
    /// True when this instance and other contain the equivalent field values and false otherwise.
    /// </returns>
    /// <seealso cref="System.Object.ReferenceEquals" />
    /// <seealso cref="System.Object.GetHashCode" />
    public virtual bool Equals(Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttribute other)
    {
        // The cast to object makes the null test a plain reference comparison, so an overloaded
        // equality operator cannot be invoked; two requests of different subclasses with the same
        // leaf compare equal here unless a subclass overrides this method.
        return (object)other != null
           && Leaf.Equals(other.Leaf);
    }
    /// <summary>
    /// Emits only the leaf, as one byte, matching the one byte counted by GetCommonByteLength and
    /// read by UnpackCommonFields.
    /// </summary>
    public override void Pack(IEndianBinaryWriter writer)
    {
        // The cast keeps only the low byte of the enum value; the descriptor's values 0 to 41 all
        // fit, so each round-trips unchanged.
        writer.Write((byte)Leaf);
    }
    /// <summary>
    /// Unpacks into this existing instance in wire order and returns the combined validation result
    /// instead of throwing, which differs from StaticUnpack, whose finally block calls
    /// ThrowExceptionIfError.
    /// </summary>
    public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
    {
        // The leaf must be read first because it is the first byte on the wire and moves the
        // reader to the subclass fields.
        ValidatedUnpackResult validatedUnpackResult = UnpackCommonFields(ref reader);
        // Appends the subclass result to the leaf result, so one result reports problems from both
        // parts of the message.
        validatedUnpackResult.Append(UnpackClassifiedFields(reader));
        return validatedUnpackResult;
    }
    /// <summary>
    /// Reads the leaf byte into this instance through the property, so a leaf that differs from the
    /// current one raises PropertyChanged.
    /// </summary>
    protected  ValidatedUnpackResult UnpackCommonFields(  ref IEndianBinaryReader  reader )
    {
         // A fresh unpacker per call, so its result describes only the leaf field read here.
         PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
 
            try
            {
                
                // A byte is cast to the enum without a range check, so a value outside 0 to 41 is
                // stored as an unnamed enum value rather than rejected here.
                Leaf
     = (BluetoothLowEnergyManagementLeaf)reader.ReadByte();
            
            }
            catch(Exception e)
            {
                // A failed read, for example at the end of the stream, is passed to the unpacker
                // with the field name and the stream, and Leaf keeps its previous value.
                unpacker.HandleException(e, "Leaf" , reader.BaseStream); 
            }

    
      // Return the result
        return unpacker.Result;
    }
    /// <summary>
    /// Factory that reads the leaf byte, creates the subclass matching it, stores the leaf in it
    /// and lets that subclass read its own fields, so callers get the right concrete request from
    /// the stream alone.
    /// </summary>
    public static Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttribute StaticUnpack(IEndianBinaryReader reader)
    {
        // One unpacker collects the leaf error and the subclass result, and it is checked once in
        // the finally block.
        PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
        // Starts at the enum's zero value, which the descriptor table lists as BleOn; if the read
        // below fails and HandleException returns, that zero value is what the branches test.
        Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf __discriminant = default(Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf);
        
        // Read the discriminant field
        try
        {
            // Same unchecked byte-to-enum cast as in UnpackCommonFields, so any byte value reaches
            // the comparisons below.
            __discriminant = (Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf)reader.ReadByte();
            
        } catch (Exception e) {
            // The name "Leaf" ties the error to the field, so the final result can report which
            // field failed.
            unpacker.HandleException(e, "Leaf", reader.BaseStream);
        }
        // The try guards the whole subclass selection, so the finally block runs on every path,
        // whether a branch returns or a subclass read throws.
        try
        {
            // The branches test leaf values one by one; for example a byte of 2 matches
            // SetBleAddress, and the first match returns, so only one subclass is created.
            if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleOn)
            {
                // Created with its default leaf, then given the read value, which for BleOn equals
                // the default and so raises no change event.
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleOn retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleOn();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                // Returning from inside try still runs the finally block, so errors are checked
                // before this object reaches the caller.
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleOff)
            {
                // The same pattern follows for each listed leaf: create the subclass, copy the
                // leaf, read its fields and return.
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleOff retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleOff();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleAddress)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleAddress();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleAddress)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleAddress();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleAdvertisementTxPower)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleAdvertisementTxPower();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleAdvertisementTxPower)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleAdvertisementTxPower();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleConnectionTxPower)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionTxPower();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleConnectionTxPower)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionTxPower();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetAdvertisementName)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetAdvertisementName();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetAdvertisementName)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetAdvertisementName();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.EnableAdvertise)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeEnableAdvertise();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.DisableAdvertise)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeDisableAdvertise();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleSendData)
            {
                // Value 12 ends a run of consecutive branches; the next branch tests 14, so a leaf
                // of 13 (BleReceiveIndicate) finds no branch here and falls through to the default
                // request below.
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleSendData retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleSendData();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleConnect)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleConnect retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleConnect();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleDisconnect)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleDisconnect();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleMasterScan)
            {
                // After BleMasterScan (16) the next test is GetBleConnectionStatus (18), so a leaf
                // of 17 also falls through to the default request.
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleMasterScan();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleConnectionStatus)
            {
                // The value 19 has no branch of its own, so it too reaches the default request
                // after all tests fail.
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionStatus();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleRoleGet)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleRoleGet();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleRoleSet)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleRoleSet();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleDefaultSetting)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleDefaultSetting();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleGetSlaveDeviceName)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleGetSlaveDeviceName retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleGetSlaveDeviceName();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleSetDataByHandle)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleSetDataByHandle();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleDiscover)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleDiscover();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.BleReadValueOfHandle)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeBleReadValueOfHandle();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleConnectionParameter)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleConnectionParameter();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleConnectionParameter)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleConnectionParameter();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleHandle)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleBroadcastNameSearch)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleBroadcastNameSearch();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleHandle)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleHandle();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleBroadcastNameSearch)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleBroadcastNameSearch();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleTeminalParameter)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleTeminalParameter();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleTeminalParameter)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleTeminalParameter();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleIDScan)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDScan();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.SetBleIDBindAndUnBind)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeSetBleIDBindAndUnBind();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }
            else if (__discriminant == Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementLeaf.GetBleBindConnectDeviceInfo)
            {
                Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeGetBleBindConnectDeviceInfo();

                // Copy the discriminant
                retVal.Leaf = __discriminant;
            
                // Read the rest of the fields
                unpacker.Result.Append(retVal.UnpackClassifiedFields(reader));
             
                return retVal;
            }

            // Reached for any leaf without its own branch, including the values 13, 17, 19, 22,
            // 26, 27 and 29 and every byte above 41, so an unmatched leaf still produces a request
            // object rather than an error.
            Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeDefault _retVal = new  Selvorio.Host.Messages.ACM.BluetoothLowEnergyManagementRequestLeafAttributeDefault();

            // Copy the discriminant
            _retVal.Leaf = __discriminant;
            
            // Read the rest of the fields
            unpacker.Result.Append(_retVal.UnpackClassifiedFields(reader));
             
            return _retVal;
        }
        finally
        {
            // Runs after the chosen object is built and its fields are read, so an error from the
            // leaf byte or from the subclass fields makes this method throw instead of returning a
            // partly read request.
            unpacker.Result.ThrowExceptionIfError();
        }
    }

    /// <summary>
    /// Adds the leaf to a text description using the caller's indent; subclasses can override this
    /// method to add their own fields.
    /// </summary>
    public override void WriteDescription(StringBuilder builder, string indent)
    {
        PrintField("Leaf", Leaf, builder, indent, FieldDisplayMode.Normal);
    }
    /// <Summary>
    /// The length of the common parts in bytes
    /// </Summary>
    protected int GetCommonByteLength()
    {
        // The size in bytes of this message
        int bytes = 0;
        // -----------------------
        // data field Leaf
        bytes++;
        // Always 1 here, since the leaf is the only common field and takes one byte.
        return bytes;
    }
    /// <Summary>
    /// The length of this message in bytes
    /// </Summary>
    public  int GetByteLength()
    {
        // The total is the one leaf byte plus the subclass size; for example a subclass reporting
        // 6 bytes gives a message length of 7.
        return GetCommonByteLength() + GetSpecificByteLength();
    }
    /// <summary>
    /// Explicit interface implementation so code holding only IHasByteLength gets the same total as
    /// GetByteLength.
    /// </summary>
    int IHasByteLength.IGetByteLength()
    {
        return GetByteLength();
    }
    #endregion
}

#endregion


}
