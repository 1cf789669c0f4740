/*
 * Describes the layout of a structure that holds a return code followed by four repeated groups,
 * so that callers working only with IFieldDescriptor can list, read and write its members. Each
 * group holds an id byte, a read byte list and five triples of a handle list, a length byte and a
 * value list. The structure descriptor hands out its field descriptors from GetFields in a fixed
 * order. Each field descriptor reads or writes one property of the structure instance passed to it
 * as the parent. The list-typed descriptors also report a ListFieldInfo built from constant
 * numbers, and the classes here declare no fields of their own, so all data lives on the parent
 * object.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// The generic argument names the structure type, and every field descriptor returned below is
  /// declared with that same type as its parent, which lets their GetValue and SetValue take the
  /// instance directly.
  /// </summary>
  internal class _BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Descriptor : StructureDescriptor<BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    /// <summary>
    /// Passes the structure's identifier, a spaced-out display name, an empty string and null to
    /// the base. There is no other setup, so constructing this descriptor does nothing beyond the
    /// base constructor.
    /// </summary>
    public _BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Descriptor(): base("BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle", "Bluetooth Low Energy Management Response Leaf Attribute Get BLE Handle", "", null)
    {
    }

    /// <summary>
    /// Builds the member list on every call, with a new array and new descriptor instances each
    /// time, so two calls never return the same objects and comparing descriptors by reference
    /// across calls will fail. The array has 69 entries: ReturnCode first, then 17 for each of the
    /// Ble1 to Ble4 groups, giving 1 + 4 × 17 = 69.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      // The order here is the order enumeration yields, so inserting or moving an entry shifts
      // every later position. For example, ReturnCode is index 0, Ble1Id is index 1, Ble1Read is
      // index 2 and Ble1WriteHandle1 is index 3. Ble2Id lands at index 18 because the Ble1 group
      // takes 17 slots (1 + 17 = 18), and Ble4Handle5Value ends the array at index 68.
      return new IFieldDescriptor[]
      {
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_ReturnCodeFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1IdFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ReadFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle1FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle1ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle1ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle2FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle2ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle2ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle3FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle3ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle3ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle4FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle4ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle4ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle5FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle5ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle5ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2IdFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ReadFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle1FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle1ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle1ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle2FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle2ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle2ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle3FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle3ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle3ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle4FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle4ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle4ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle5FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle5ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle5ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3IdFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ReadFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle1FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle1ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle1ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle2FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle2ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle2ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle3FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle3ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle3ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle4FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle4ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle4ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle5FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle5ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle5ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4IdFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ReadFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle1FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle1ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle1ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle2FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle2ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle2ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle3FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle3ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle3ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle4FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle4ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle4ValueFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle5FieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle5ValueLenFieldDescriptor(),
        new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle5ValueFieldDescriptor()
      };
    }
  }

  /// <summary>
  /// Exposes the ReturnCode member, typed as AcmReturnCode rather than a raw byte, and listed first
  /// in GetFields.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    /// <summary>
    /// The identifier string matches the property name the accessors below use. Renaming the
    /// property without this string, or the reverse, leaves the two out of step.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_ReturnCodeFieldDescriptor(): base("ReturnCode", "Return Code", "")
    {
    }
    
    /// <summary>
    /// Reads straight from the parent with no null check, so a null parent raises a
    /// NullReferenceException rather than yielding a default value.
    /// </summary>
    public override AcmReturnCode GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.ReturnCode;
    }
    
    /// <summary>
    /// Assigns the value as given, and this class does no range check on the return code.
    /// </summary>
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, AcmReturnCode value)
    {
      parent.ReturnCode = value;
    }
  }

  /// <summary>
  /// A single-byte id for the first group, so its value runs from 0 to 255, and nothing here links
  /// it to the Read or handle lists that follow it.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1IdFieldDescriptor(): base("Ble1Id", "Ble1 id", "")
    {
    }
    
    /// <summary>
    /// Because byte is a value type, the caller gets a copy, and changing that copy does not touch
    /// the parent.
    /// </summary>
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Id;
    }
    
    /// <summary>
    /// Overwrites Ble1Id on the parent with no return value, so a caller cannot tell from this call
    /// whether anything changed.
    /// </summary>
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble1Id = value;
    }
  }

  /// <summary>
  /// This is the first list-typed member. Its value is an IList&lt;byte&gt;, and this descriptor
  /// passes the list object along without copying its bytes.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ReadFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1ReadFieldDescriptor(): base("Ble1Read", "Ble1 Read", "")
    {
    }
    
    /// <summary>
    /// Supplies the list metadata that the byte-typed descriptors do not override, building a new
    /// ListFieldInfo on each call.
    /// </summary>
    public override IListFieldInfo GetListInfo()
    {
      // Uses 16 for both leading arguments and null for the last two. Every Read and WriteHandle
      // list in this group uses 16, while every HandleNValue list uses 40, so changing a size
      // means editing each matching descriptor separately.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    /// <summary>
    /// Does not compare the list's length with the 16 reported by GetListInfo, so a list of any
    /// length passes through.
    /// </summary>
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Read;
    }
    
    /// <summary>
    /// Stores the given list through the parent's property, and this class checks neither its count
    /// against 16 nor whether it is null.
    /// </summary>
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1Read = value;
    }
  }

  /// <summary>
  /// Opens the first of five triples in the Ble1 group. Each triple in GetFields is a handle list
  /// described with 16, then a length byte, then a value list described with 40, always in that
  /// order.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle1FieldDescriptor(): base("Ble1WriteHandle1", "Ble1 Write Handle1", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses the same 16 as Ble1Read, so the read list and the handle lists share one list
      // description.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      // Returns the parent's list itself, so edits a caller makes through the returned IList show
      // up wherever that list object is referenced.
      return parent.Ble1WriteHandle1;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      // Replaces the handle list wholesale; no element-by-element copy into an existing list
      // happens here.
      parent.Ble1WriteHandle1 = value;
    }
  }

  /// <summary>
  /// Holds a length as one byte (0 to 255), while the matching value list below is described with
  /// 40. Nothing in these descriptors keeps the byte and the list's count in agreement, so a caller
  /// that sets Ble1Handle1Value must set this byte too if the two should match.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    /// <summary>
    /// The identifier ends in "ValueLen", while the display text spells out "Length". Only the
    /// identifier matches the property name.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle1ValueLenFieldDescriptor(): base("Ble1Handle1ValueLen", "Ble1 Handle1 Value Length", "")
    {
    }
    
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      // Returns the stored byte unchanged. It is not recomputed from the length of
      // Ble1Handle1Value.
      return parent.Ble1Handle1ValueLen;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      // Writing this byte leaves Ble1Handle1Value as it is. For example, setting 5 here while the
      // list still holds 40 entries leaves both values stored side by side.
      parent.Ble1Handle1ValueLen = value;
    }
  }

  /// <summary>
  /// The value list for handle 1, listed in GetFields directly after its length byte at index 5.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle1ValueFieldDescriptor(): base("Ble1Handle1Value", "Ble1 Handle1 Value", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Reports 40 whatever Ble1Handle1ValueLen holds. With the length byte at 5, this still
      // returns 40 for both leading arguments, so callers that need the meaningful length must
      // read the byte separately.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      // Returns the list as held by the parent. Its count is not checked against 40 or against the
      // length byte.
      return parent.Ble1Handle1Value;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      // Assigns the list reference without touching Ble1Handle1ValueLen. Keeping the two
      // consistent falls to the caller.
      parent.Ble1Handle1Value = value;
    }
  }

  /// <summary>
  /// The second triple repeats the first with suffix 2, and only the property accessed and the name
  /// strings change.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle2FieldDescriptor(): base("Ble1WriteHandle2", "Ble1 Write Handle2", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 16, matching the other handle lists.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1WriteHandle2;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1WriteHandle2 = value;
    }
  }

  /// <summary>
  /// The length byte for handle 2. Like the one for handle 1, it is not tied to the count of its
  /// value list.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle2ValueLenFieldDescriptor(): base("Ble1Handle2ValueLen", "Ble1 Handle2 Value Length", "")
    {
    }
    
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle2ValueLen;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble1Handle2ValueLen = value;
    }
  }

  /// <summary>
  /// The value list for handle 2, sitting at index 8 in GetFields, right after its length byte at
  /// index 7.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle2ValueFieldDescriptor(): base("Ble1Handle2Value", "Ble1 Handle2 Value", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 40, matching the other value lists rather than the 16 used by handle lists.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle2Value;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1Handle2Value = value;
    }
  }

  /// <summary>
  /// Opens the third triple, at index 9 in GetFields.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle3FieldDescriptor(): base("Ble1WriteHandle3", "Ble1 Write Handle3", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 16, like every handle list in this group.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1WriteHandle3;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1WriteHandle3 = value;
    }
  }

  /// <summary>
  /// The length byte for handle 3. Its range of 0 to 255 exceeds the 40 used for its value list,
  /// and nothing here rejects such a value.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle3ValueLenFieldDescriptor(): base("Ble1Handle3ValueLen", "Ble1 Handle3 Value Length", "")
    {
    }
    
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle3ValueLen;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble1Handle3ValueLen = value;
    }
  }

  /// <summary>
  /// The value list for handle 3, at index 11.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle3ValueFieldDescriptor(): base("Ble1Handle3Value", "Ble1 Handle3 Value", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 40, independent of Ble1Handle3ValueLen.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle3Value;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1Handle3Value = value;
    }
  }

  /// <summary>
  /// Opens the fourth triple, at index 12 in GetFields.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle4FieldDescriptor(): base("Ble1WriteHandle4", "Ble1 Write Handle4", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 16, as for the other handle lists.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1WriteHandle4;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1WriteHandle4 = value;
    }
  }

  /// <summary>
  /// The length byte for handle 4, stored and returned as a plain byte with no link to its list.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle4ValueLenFieldDescriptor(): base("Ble1Handle4ValueLen", "Ble1 Handle4 Value Length", "")
    {
    }
    
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle4ValueLen;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble1Handle4ValueLen = value;
    }
  }

  /// <summary>
  /// The value list for handle 4, at index 14.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle4ValueFieldDescriptor(): base("Ble1Handle4Value", "Ble1 Handle4 Value", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 40, as for the other value lists.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle4Value;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1Handle4Value = value;
    }
  }

  /// <summary>
  /// Opens the fifth and last triple of the Ble1 group, at index 15.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1WriteHandle5FieldDescriptor(): base("Ble1WriteHandle5", "Ble1 Write Handle5", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 16, as for the other handle lists.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1WriteHandle5;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1WriteHandle5 = value;
    }
  }

  /// <summary>
  /// The length byte for handle 5, at index 16.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle5ValueLenFieldDescriptor(): base("Ble1Handle5ValueLen", "Ble1 Handle5 Value Length", "")
    {
    }
    
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle5ValueLen;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble1Handle5ValueLen = value;
    }
  }

  /// <summary>
  /// The value list for handle 5 closes the Ble1 group at index 17, and the next GetFields entry
  /// starts the Ble2 group.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble1Handle5ValueFieldDescriptor(): base("Ble1Handle5Value", "Ble1 Handle5 Value", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 40, as for the other value lists.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble1Handle5Value;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble1Handle5Value = value;
    }
  }

  /// <summary>
  /// Starts the second group at GetFields index 18. It mirrors Ble1Id but reads and writes the
  /// separate Ble2Id property, so the two ids never affect each other.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2IdFieldDescriptor(): base("Ble2Id", "Ble2 id", "")
    {
    }
    
    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      // Returns a copy of the byte, just as Ble1Id's getter does.
      return parent.Ble2Id;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble2Id = value;
    }
  }

  /// <summary>
  /// The read list of the second group, at index 19 in GetFields, in the same position within its
  /// group as Ble1Read.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ReadFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2ReadFieldDescriptor(): base("Ble2Read", "Ble2 Read", "")
    {
    }
    
    public override IListFieldInfo GetListInfo()
    {
      // Uses 16 for both leading arguments, the same as Ble1Read. Changing one group's read size
      // does not change the other's.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }
    
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      // Hands back the parent's list without checking its count against 16.
      return parent.Ble2Read;
    }
    
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      // Stores the list through the parent's Ble2Read property, and this class checks neither its
      // count nor whether it is null.
      parent.Ble2Read = value;
    }
  }
}
