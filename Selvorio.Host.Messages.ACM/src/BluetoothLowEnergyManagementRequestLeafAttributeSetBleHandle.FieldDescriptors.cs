using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
  // Field descriptors of the SetBleHandle request that have no file of their own.
  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    /// <summary>
    /// The length field is a byte, so it can hold 0 to 255. Nothing in this file ties it to the 40
    /// given for Ble2Handle1Value. A length of 41 to 255 is not rejected here, and neither is a
    /// length that differs from the list's actual count.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle1ValueLenFieldDescriptor() : base("Ble2Handle1ValueLen", "Ble2 Handle1 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      // The parent is dereferenced without a check, so a null parent throws
      // NullReferenceException. Every GetValue and SetValue in this file behaves the same way.
      return parent.Ble2Handle1ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // The length byte is stored as given. Nothing here reads Ble2Handle1Value to check it, so
      // the byte and the list can disagree after this call.
      parent.Ble2Handle1ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    /// <summary>
    /// The first base argument is the property name word for word, and the second is the same words
    /// separated by spaces. The third is empty in every descriptor in this file. If the property is
    /// renamed, the first string here does not change with it.
    /// </summary>
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle1ValueFieldDescriptor() : base("Ble2Handle1Value", "Ble2 Handle1 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // Both count arguments are 40, as in every HandleNValue descriptor in this file: handles 1
      // to 5 in each of the Ble2, Ble3 and Ble4 groups, fifteen descriptors in all. Changing the
      // value size for one handle without the other fourteen would make the groups differ. The
      // last two arguments are passed as null here and in every other list descriptor.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      // This returns whatever the property holds, which may be null if it was never set. This
      // method makes no copy.
      return parent.Ble2Handle1Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // The list goes to the property as given. This method makes no copy and does no null or
      // count check. It does not touch Ble2Handle1ValueLen, which is set only through its own
      // descriptor, so a caller that replaces the list must set the length byte separately if the
      // two are meant to agree.
      parent.Ble2Handle1Value = value;
    }
  }

  /// <summary>
  /// Within the Ble2 handles, each write-handle list comes just before that handle's length byte
  /// and value list. The same order holds for handles 2 to 5 of Ble2 and for all handles of Ble3
  /// and Ble4.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle2FieldDescriptor() : base("Ble2WriteHandle2", "Ble2 Write Handle2", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // Both count arguments are 16, as in every WriteHandleN and Read descriptor in this file.
      // That is four write handles in Ble2, plus a Read and five write handles in each of Ble3 and
      // Ble4, sixteen descriptors in all. These lists are a different size from the 40 used by the
      // HandleNValue lists, so the two kinds must not be swapped when copying a descriptor.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2WriteHandle2;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Stored as given, with no copy and no count check against 16 here. A null or a list of
      // another length reaches the parent unchanged.
      parent.Ble2WriteHandle2 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle2ValueLenFieldDescriptor() : base("Ble2Handle2ValueLen", "Ble2 Handle2 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle2ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // The byte is stored as given. As with every ValueLen descriptor, the matching HandleNValue
      // list is neither read nor resized here.
      parent.Ble2Handle2ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle2ValueFieldDescriptor() : base("Ble2Handle2Value", "Ble2 Handle2 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // The counts are 40 and 40, matching the other value lists, and are unrelated to the 16 used
      // for the write handle just before it.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle2Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle2Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle3FieldDescriptor() : base("Ble2WriteHandle3", "Ble2 Write Handle3", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2WriteHandle3;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle3 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle3ValueLenFieldDescriptor() : base("Ble2Handle3ValueLen", "Ble2 Handle3 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle3ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble2Handle3ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle3ValueFieldDescriptor() : base("Ble2Handle3Value", "Ble2 Handle3 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle3Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle3Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle4FieldDescriptor() : base("Ble2WriteHandle4", "Ble2 Write Handle4", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2WriteHandle4;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle4 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle4ValueLenFieldDescriptor() : base("Ble2Handle4ValueLen", "Ble2 Handle4 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle4ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble2Handle4ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle4ValueFieldDescriptor() : base("Ble2Handle4Value", "Ble2 Handle4 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle4Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle4Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2WriteHandle5FieldDescriptor() : base("Ble2WriteHandle5", "Ble2 Write Handle5", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2WriteHandle5;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Stored as given, with no copy and no count check against 16 here.
      parent.Ble2WriteHandle5 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle5ValueLenFieldDescriptor() : base("Ble2Handle5ValueLen", "Ble2 Handle5 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle5ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble2Handle5ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble2Handle5ValueFieldDescriptor() : base("Ble2Handle5Value", "Ble2 Handle5 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble2Handle5Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle5Value = value;
    }
  }

  /// <summary>
  /// Ble3Id opens the Ble3 group. The group runs Id (byte), then Read (16), then five triples for
  /// handles 1 to 5: WriteHandleN (16), HandleNValueLen (byte), HandleNValue (40). Ble4 from Ble4Id
  /// onward repeats this layout exactly, so a field added to one group would normally be matched in
  /// the other.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3IdFieldDescriptor() : base("Ble3Id", "Ble3 Id", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Id;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // Any byte value from 0 to 255 is stored. Nothing here checks it against the Ids of the
      // other groups.
      parent.Ble3Id = value;
    }
  }

  /// <summary>
  /// Read takes the same 16 and 16 counts as the write handles, not the 40 used by the handle
  /// values.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3ReadFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3ReadFieldDescriptor() : base("Ble3Read", "Ble3 Read", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Read;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Stored as given. The 16 from GetListInfo is not applied here, so any length reaches
      // Ble3Read.
      parent.Ble3Read = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle1FieldDescriptor() : base("Ble3WriteHandle1", "Ble3 Write Handle1", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3WriteHandle1;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Stored as given, with no copy, no null check and no count check against 16 at this point.
      parent.Ble3WriteHandle1 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle1ValueLenFieldDescriptor() : base("Ble3Handle1ValueLen", "Ble3 Handle1 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle1ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // This byte is not validated against the 40 of Ble3Handle1Value, and any value from 0 to 255
      // is accepted.
      parent.Ble3Handle1ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle1ValueFieldDescriptor() : base("Ble3Handle1Value", "Ble3 Handle1 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle1Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Setting the list leaves Ble3Handle1ValueLen as it was, because only its own descriptor
      // writes that byte.
      parent.Ble3Handle1Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle2FieldDescriptor() : base("Ble3WriteHandle2", "Ble3 Write Handle2", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3WriteHandle2;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle2 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle2ValueLenFieldDescriptor() : base("Ble3Handle2ValueLen", "Ble3 Handle2 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle2ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble3Handle2ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle2ValueFieldDescriptor() : base("Ble3Handle2Value", "Ble3 Handle2 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle2Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle2Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle3FieldDescriptor() : base("Ble3WriteHandle3", "Ble3 Write Handle3", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3WriteHandle3;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle3 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle3ValueLenFieldDescriptor() : base("Ble3Handle3ValueLen", "Ble3 Handle3 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle3ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble3Handle3ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle3ValueFieldDescriptor() : base("Ble3Handle3Value", "Ble3 Handle3 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle3Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle3Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle4FieldDescriptor() : base("Ble3WriteHandle4", "Ble3 Write Handle4", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3WriteHandle4;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle4 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle4ValueLenFieldDescriptor() : base("Ble3Handle4ValueLen", "Ble3 Handle4 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle4ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble3Handle4ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle4ValueFieldDescriptor() : base("Ble3Handle4Value", "Ble3 Handle4 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle4Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle4Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3WriteHandle5FieldDescriptor() : base("Ble3WriteHandle5", "Ble3 Write Handle5", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3WriteHandle5;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle5 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle5ValueLenFieldDescriptor() : base("Ble3Handle5ValueLen", "Ble3 Handle5 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle5ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble3Handle5ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble3Handle5ValueFieldDescriptor() : base("Ble3Handle5Value", "Ble3 Handle5 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble3Handle5Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Stored as given. Ble3Handle5ValueLen is not updated by this call.
      parent.Ble3Handle5Value = value;
    }
  }

  /// <summary>
  /// Ble4Id opens the Ble4 group, which has the same field order and the same list sizes as the
  /// Ble3 group that starts with Ble3Id.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4IdFieldDescriptor() : base("Ble4Id", "Ble4 Id", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Id;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // Any byte value from 0 to 255 is stored. Nothing here checks it against Ble3Id or any other
      // group's Id.
      parent.Ble4Id = value;
    }
  }

  /// <summary>
  /// Ble4Read uses 16 for both counts, the same as Ble3Read and all the write handles.
  /// </summary>
  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4ReadFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4ReadFieldDescriptor() : base("Ble4Read", "Ble4 Read", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Read;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Stored as given. The 16 from GetListInfo is not applied here, so any length reaches
      // Ble4Read.
      parent.Ble4Read = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle1FieldDescriptor() : base("Ble4WriteHandle1", "Ble4 Write Handle1", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4WriteHandle1;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle1 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle1ValueLenFieldDescriptor() : base("Ble4Handle1ValueLen", "Ble4 Handle1 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle1ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // This byte is not validated against the 40 of Ble4Handle1Value, and any value from 0 to 255
      // is accepted.
      parent.Ble4Handle1ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle1ValueFieldDescriptor() : base("Ble4Handle1Value", "Ble4 Handle1 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle1Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // Setting the list leaves Ble4Handle1ValueLen as it was, because only its own descriptor
      // writes that byte.
      parent.Ble4Handle1Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle2FieldDescriptor() : base("Ble4WriteHandle2", "Ble4 Write Handle2", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4WriteHandle2;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle2 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle2ValueLenFieldDescriptor() : base("Ble4Handle2ValueLen", "Ble4 Handle2 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle2ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble4Handle2ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle2ValueFieldDescriptor() : base("Ble4Handle2Value", "Ble4 Handle2 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle2Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle2Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle3FieldDescriptor() : base("Ble4WriteHandle3", "Ble4 Write Handle3", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4WriteHandle3;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle3 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle3ValueLenFieldDescriptor() : base("Ble4Handle3ValueLen", "Ble4 Handle3 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle3ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble4Handle3ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle3ValueFieldDescriptor() : base("Ble4Handle3Value", "Ble4 Handle3 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle3Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle3Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle4FieldDescriptor() : base("Ble4WriteHandle4", "Ble4 Write Handle4", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4WriteHandle4;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle4 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle4ValueLenFieldDescriptor() : base("Ble4Handle4ValueLen", "Ble4 Handle4 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle4ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      parent.Ble4Handle4ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle4ValueFieldDescriptor() : base("Ble4Handle4Value", "Ble4 Handle4 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle4Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle4Value = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4WriteHandle5FieldDescriptor() : base("Ble4WriteHandle5", "Ble4 Write Handle5", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4WriteHandle5;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle5 = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle5ValueLenFieldDescriptor() : base("Ble4Handle5ValueLen", "Ble4 Handle5 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle5ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, byte value)
    {
      // The last length byte of the Ble4 group takes any value from 0 to 255. Nothing here checks
      // it against Ble4Handle5Value.
      parent.Ble4Handle5ValueLen = value;
    }
  }

  internal class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>
  {
    public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle_Ble4Handle5ValueFieldDescriptor() : base("Ble4Handle5Value", "Ble4 Handle5 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent)
    {
      return parent.Ble4Handle5Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle parent, IList<byte> value)
    {
      // The last field of the Ble4 group is the value list of handle 5. It uses the same 40 and 40
      // counts as the other fourteen value lists and stores the list as given, with no copy.
      parent.Ble4Handle5Value = value;
    }
  }
}
