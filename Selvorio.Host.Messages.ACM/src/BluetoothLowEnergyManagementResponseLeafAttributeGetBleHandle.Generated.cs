using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
  /// <summary>
  /// Response to GetBleHandle: the return code, then the four BLE handle groups in the layout of the
  /// SetBleHandle request (Id, Read[16], then five times WriteHandle[16], ValueLen, Value[40]).
  /// </summary>
  public class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle : BluetoothLowEnergyManagementResponseLeafAttribute, IEquatable<BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>, IHasByteLength
  {
    /// <summary>
    /// Creates every list with 16 or 40 as both bounds and leaves each byte field at zero.
    /// UnpackClassifiedFields fills lists in place by index up to their Count, so these lists must
    /// already hold their full count before anything is read into them.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle()
        : base()
    {
      this.returnCode = 0;
      this.ble1Id = 0;
      // Read and WriteHandle lists use 16 for both bounds, matching the 16 counted for each in
      // GetSpecificByteLength.
      this.ble1Read = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble1WriteHandle1 = new BoundedList<byte>(typeof(byte), 16, 16);
      // ValueLen starts at zero and is never derived from the Value list that follows it.
      this.ble1Handle1ValueLen = 0;
      // Value lists use 40 for both bounds, matching the 40 counted for each in
      // GetSpecificByteLength.
      this.ble1Handle1Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble1WriteHandle2 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble1Handle2ValueLen = 0;
      this.ble1Handle2Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble1WriteHandle3 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble1Handle3ValueLen = 0;
      this.ble1Handle3Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble1WriteHandle4 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble1Handle4ValueLen = 0;
      this.ble1Handle4Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble1WriteHandle5 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble1Handle5ValueLen = 0;
      this.ble1Handle5Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble2Id = 0;
      this.ble2Read = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble2WriteHandle1 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble2Handle1ValueLen = 0;
      this.ble2Handle1Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble2WriteHandle2 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble2Handle2ValueLen = 0;
      this.ble2Handle2Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble2WriteHandle3 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble2Handle3ValueLen = 0;
      this.ble2Handle3Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble2WriteHandle4 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble2Handle4ValueLen = 0;
      this.ble2Handle4Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble2WriteHandle5 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble2Handle5ValueLen = 0;
      this.ble2Handle5Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble3Id = 0;
      this.ble3Read = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble3WriteHandle1 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble3Handle1ValueLen = 0;
      this.ble3Handle1Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble3WriteHandle2 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble3Handle2ValueLen = 0;
      this.ble3Handle2Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble3WriteHandle3 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble3Handle3ValueLen = 0;
      this.ble3Handle3Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble3WriteHandle4 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble3Handle4ValueLen = 0;
      this.ble3Handle4Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble3WriteHandle5 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble3Handle5ValueLen = 0;
      this.ble3Handle5Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble4Id = 0;
      this.ble4Read = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble4WriteHandle1 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble4Handle1ValueLen = 0;
      this.ble4Handle1Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble4WriteHandle2 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble4Handle2ValueLen = 0;
      this.ble4Handle2Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble4WriteHandle3 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble4Handle3ValueLen = 0;
      this.ble4Handle3Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble4WriteHandle4 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble4Handle4ValueLen = 0;
      this.ble4Handle4Value = new BoundedList<byte>(typeof(byte), 40, 40);
      this.ble4WriteHandle5 = new BoundedList<byte>(typeof(byte), 16, 16);
      this.ble4Handle5ValueLen = 0;
      this.ble4Handle5Value = new BoundedList<byte>(typeof(byte), 40, 40);
      // Assigned through base because the overriding Leaf setter only validates and never stores a
      // value.
      base.Leaf = BluetoothLowEnergyManagementLeaf.GetBleHandle;
    }

    /// <summary>
    /// Sets every field in wire order. Byte fields go through their setters. Each list argument is
    /// handed to ListOps.SetEntries together with the list made by this(), so the fields keep those
    /// BoundedList instances instead of taking the caller's sequences.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle(AcmReturnCode returnCode, byte ble1Id, IEnumerable<byte> ble1Read, IEnumerable<byte> ble1WriteHandle1, byte ble1Handle1ValueLen, IEnumerable<byte> ble1Handle1Value, IEnumerable<byte> ble1WriteHandle2, byte ble1Handle2ValueLen, IEnumerable<byte> ble1Handle2Value, IEnumerable<byte> ble1WriteHandle3, byte ble1Handle3ValueLen, IEnumerable<byte> ble1Handle3Value, IEnumerable<byte> ble1WriteHandle4, byte ble1Handle4ValueLen, IEnumerable<byte> ble1Handle4Value, IEnumerable<byte> ble1WriteHandle5, byte ble1Handle5ValueLen, IEnumerable<byte> ble1Handle5Value, byte ble2Id, IEnumerable<byte> ble2Read, IEnumerable<byte> ble2WriteHandle1, byte ble2Handle1ValueLen, IEnumerable<byte> ble2Handle1Value, IEnumerable<byte> ble2WriteHandle2, byte ble2Handle2ValueLen, IEnumerable<byte> ble2Handle2Value, IEnumerable<byte> ble2WriteHandle3, byte ble2Handle3ValueLen, IEnumerable<byte> ble2Handle3Value, IEnumerable<byte> ble2WriteHandle4, byte ble2Handle4ValueLen, IEnumerable<byte> ble2Handle4Value, IEnumerable<byte> ble2WriteHandle5, byte ble2Handle5ValueLen, IEnumerable<byte> ble2Handle5Value, byte ble3Id, IEnumerable<byte> ble3Read, IEnumerable<byte> ble3WriteHandle1, byte ble3Handle1ValueLen, IEnumerable<byte> ble3Handle1Value, IEnumerable<byte> ble3WriteHandle2, byte ble3Handle2ValueLen, IEnumerable<byte> ble3Handle2Value, IEnumerable<byte> ble3WriteHandle3, byte ble3Handle3ValueLen, IEnumerable<byte> ble3Handle3Value, IEnumerable<byte> ble3WriteHandle4, byte ble3Handle4ValueLen, IEnumerable<byte> ble3Handle4Value, IEnumerable<byte> ble3WriteHandle5, byte ble3Handle5ValueLen, IEnumerable<byte> ble3Handle5Value, byte ble4Id, IEnumerable<byte> ble4Read, IEnumerable<byte> ble4WriteHandle1, byte ble4Handle1ValueLen, IEnumerable<byte> ble4Handle1Value, IEnumerable<byte> ble4WriteHandle2, byte ble4Handle2ValueLen, IEnumerable<byte> ble4Handle2Value, IEnumerable<byte> ble4WriteHandle3, byte ble4Handle3ValueLen, IEnumerable<byte> ble4Handle3Value, IEnumerable<byte> ble4WriteHandle4, byte ble4Handle4ValueLen, IEnumerable<byte> ble4Handle4Value, IEnumerable<byte> ble4WriteHandle5, byte ble4Handle5ValueLen, IEnumerable<byte> ble4Handle5Value)
      : this()
    {
      // Byte values go through the setters, so any value that differs from the zero set by this()
      // raises PropertyChanged during construction.
      this.ReturnCode = returnCode;
      this.Ble1Id = ble1Id;
      // SetEntries receives the existing list, not the property slot, so Ble1Read still refers to
      // the list made by this() afterwards.
      ListOps.SetEntries(this.Ble1Read, ble1Read);
      ListOps.SetEntries(this.Ble1WriteHandle1, ble1WriteHandle1);
      this.Ble1Handle1ValueLen = ble1Handle1ValueLen;
      ListOps.SetEntries(this.Ble1Handle1Value, ble1Handle1Value);
      ListOps.SetEntries(this.Ble1WriteHandle2, ble1WriteHandle2);
      this.Ble1Handle2ValueLen = ble1Handle2ValueLen;
      ListOps.SetEntries(this.Ble1Handle2Value, ble1Handle2Value);
      ListOps.SetEntries(this.Ble1WriteHandle3, ble1WriteHandle3);
      this.Ble1Handle3ValueLen = ble1Handle3ValueLen;
      ListOps.SetEntries(this.Ble1Handle3Value, ble1Handle3Value);
      ListOps.SetEntries(this.Ble1WriteHandle4, ble1WriteHandle4);
      this.Ble1Handle4ValueLen = ble1Handle4ValueLen;
      ListOps.SetEntries(this.Ble1Handle4Value, ble1Handle4Value);
      ListOps.SetEntries(this.Ble1WriteHandle5, ble1WriteHandle5);
      this.Ble1Handle5ValueLen = ble1Handle5ValueLen;
      ListOps.SetEntries(this.Ble1Handle5Value, ble1Handle5Value);
      this.Ble2Id = ble2Id;
      ListOps.SetEntries(this.Ble2Read, ble2Read);
      ListOps.SetEntries(this.Ble2WriteHandle1, ble2WriteHandle1);
      this.Ble2Handle1ValueLen = ble2Handle1ValueLen;
      ListOps.SetEntries(this.Ble2Handle1Value, ble2Handle1Value);
      ListOps.SetEntries(this.Ble2WriteHandle2, ble2WriteHandle2);
      this.Ble2Handle2ValueLen = ble2Handle2ValueLen;
      ListOps.SetEntries(this.Ble2Handle2Value, ble2Handle2Value);
      ListOps.SetEntries(this.Ble2WriteHandle3, ble2WriteHandle3);
      this.Ble2Handle3ValueLen = ble2Handle3ValueLen;
      ListOps.SetEntries(this.Ble2Handle3Value, ble2Handle3Value);
      ListOps.SetEntries(this.Ble2WriteHandle4, ble2WriteHandle4);
      this.Ble2Handle4ValueLen = ble2Handle4ValueLen;
      ListOps.SetEntries(this.Ble2Handle4Value, ble2Handle4Value);
      ListOps.SetEntries(this.Ble2WriteHandle5, ble2WriteHandle5);
      this.Ble2Handle5ValueLen = ble2Handle5ValueLen;
      ListOps.SetEntries(this.Ble2Handle5Value, ble2Handle5Value);
      this.Ble3Id = ble3Id;
      ListOps.SetEntries(this.Ble3Read, ble3Read);
      ListOps.SetEntries(this.Ble3WriteHandle1, ble3WriteHandle1);
      this.Ble3Handle1ValueLen = ble3Handle1ValueLen;
      ListOps.SetEntries(this.Ble3Handle1Value, ble3Handle1Value);
      ListOps.SetEntries(this.Ble3WriteHandle2, ble3WriteHandle2);
      this.Ble3Handle2ValueLen = ble3Handle2ValueLen;
      ListOps.SetEntries(this.Ble3Handle2Value, ble3Handle2Value);
      ListOps.SetEntries(this.Ble3WriteHandle3, ble3WriteHandle3);
      this.Ble3Handle3ValueLen = ble3Handle3ValueLen;
      ListOps.SetEntries(this.Ble3Handle3Value, ble3Handle3Value);
      ListOps.SetEntries(this.Ble3WriteHandle4, ble3WriteHandle4);
      this.Ble3Handle4ValueLen = ble3Handle4ValueLen;
      ListOps.SetEntries(this.Ble3Handle4Value, ble3Handle4Value);
      ListOps.SetEntries(this.Ble3WriteHandle5, ble3WriteHandle5);
      this.Ble3Handle5ValueLen = ble3Handle5ValueLen;
      ListOps.SetEntries(this.Ble3Handle5Value, ble3Handle5Value);
      this.Ble4Id = ble4Id;
      ListOps.SetEntries(this.Ble4Read, ble4Read);
      ListOps.SetEntries(this.Ble4WriteHandle1, ble4WriteHandle1);
      this.Ble4Handle1ValueLen = ble4Handle1ValueLen;
      ListOps.SetEntries(this.Ble4Handle1Value, ble4Handle1Value);
      ListOps.SetEntries(this.Ble4WriteHandle2, ble4WriteHandle2);
      this.Ble4Handle2ValueLen = ble4Handle2ValueLen;
      ListOps.SetEntries(this.Ble4Handle2Value, ble4Handle2Value);
      ListOps.SetEntries(this.Ble4WriteHandle3, ble4WriteHandle3);
      this.Ble4Handle3ValueLen = ble4Handle3ValueLen;
      ListOps.SetEntries(this.Ble4Handle3Value, ble4Handle3Value);
      ListOps.SetEntries(this.Ble4WriteHandle4, ble4WriteHandle4);
      this.Ble4Handle4ValueLen = ble4Handle4ValueLen;
      ListOps.SetEntries(this.Ble4Handle4Value, ble4Handle4Value);
      ListOps.SetEntries(this.Ble4WriteHandle5, ble4WriteHandle5);
      this.Ble4Handle5ValueLen = ble4Handle5ValueLen;
      ListOps.SetEntries(this.Ble4Handle5Value, ble4Handle5Value);
    }

    /// <summary>
    /// A single byte on the wire: Pack casts it to byte and UnpackClassifiedFields casts the read
    /// byte back.
    /// </summary>
    private AcmReturnCode returnCode;
    public AcmReturnCode ReturnCode
    {
      get { return this.returnCode; }
      set
      {
        // PropertyChanged is raised only when the value actually changes. Every byte property
        // below follows the same rule.
        if (value == this.ReturnCode)
          return;
        this.returnCode = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
      }
    }

    /// <summary>
    /// First byte of the first of four groups that share one layout. The group starts at offset 1
    /// of the specific part and takes 302 bytes.
    /// </summary>
    private byte ble1Id;
    public byte Ble1Id
    {
      get { return this.ble1Id; }
      set
      {
        if (value == this.Ble1Id)
          return;
        this.ble1Id = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Id"));
      }
    }

    /// <summary>
    /// List properties compare by reference. Assigning a different list with the same contents
    /// still raises PropertyChanged, and changing entries through the indexer raises nothing.
    /// </summary>
    private IList<byte> ble1Read;
    public IList<byte> Ble1Read
    {
      get { return this.ble1Read; }
      set
      {
        // Re-assigning the list already held is a no-op and raises no event.
        if (object.ReferenceEquals(value, this.Ble1Read))
          return;
        // Null is refused before anything is stored, so each list property is never null once the
        // constructor has run.
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        // The length of the new list is not checked here. Pack and GetSpecificByteLength agree
        // only while this list holds 16 entries.
        this.ble1Read = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Read"));
      }
    }

    private IList<byte> ble1WriteHandle1;
    public IList<byte> Ble1WriteHandle1
    {
      get { return this.ble1WriteHandle1; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1WriteHandle1))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1WriteHandle1 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle1"));
      }
    }

    /// <summary>
    /// Packed, compared and cloned as a plain byte on its own. Nothing in this class ties it to how
    /// many entries of Ble1Handle1Value are used, and Pack writes all of them.
    /// </summary>
    private byte ble1Handle1ValueLen;
    public byte Ble1Handle1ValueLen
    {
      get { return this.ble1Handle1ValueLen; }
      set
      {
        if (value == this.Ble1Handle1ValueLen)
          return;
        this.ble1Handle1ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle1ValueLen"));
      }
    }

    /// <summary>
    /// Pack always writes every entry of this list, whatever Ble1Handle1ValueLen says.
    /// GetSpecificByteLength counts 40 bytes for it.
    /// </summary>
    private IList<byte> ble1Handle1Value;
    public IList<byte> Ble1Handle1Value
    {
      get { return this.ble1Handle1Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1Handle1Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1Handle1Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle1Value"));
      }
    }

    /// <summary>
    /// Second handle block of the first group. Each block is WriteHandle 16, ValueLen 1, Value 40,
    /// so 57 bytes, and this one starts 57 bytes after the first.
    /// </summary>
    private IList<byte> ble1WriteHandle2;
    public IList<byte> Ble1WriteHandle2
    {
      get { return this.ble1WriteHandle2; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1WriteHandle2))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1WriteHandle2 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle2"));
      }
    }

    private byte ble1Handle2ValueLen;
    public byte Ble1Handle2ValueLen
    {
      get { return this.ble1Handle2ValueLen; }
      set
      {
        if (value == this.Ble1Handle2ValueLen)
          return;
        this.ble1Handle2ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle2ValueLen"));
      }
    }

    private IList<byte> ble1Handle2Value;
    public IList<byte> Ble1Handle2Value
    {
      get { return this.ble1Handle2Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1Handle2Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1Handle2Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle2Value"));
      }
    }

    private IList<byte> ble1WriteHandle3;
    public IList<byte> Ble1WriteHandle3
    {
      get { return this.ble1WriteHandle3; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1WriteHandle3))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1WriteHandle3 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle3"));
      }
    }

    private byte ble1Handle3ValueLen;
    public byte Ble1Handle3ValueLen
    {
      get { return this.ble1Handle3ValueLen; }
      set
      {
        if (value == this.Ble1Handle3ValueLen)
          return;
        this.ble1Handle3ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle3ValueLen"));
      }
    }

    private IList<byte> ble1Handle3Value;
    public IList<byte> Ble1Handle3Value
    {
      get { return this.ble1Handle3Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1Handle3Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1Handle3Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle3Value"));
      }
    }

    private IList<byte> ble1WriteHandle4;
    public IList<byte> Ble1WriteHandle4
    {
      get { return this.ble1WriteHandle4; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1WriteHandle4))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1WriteHandle4 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle4"));
      }
    }

    private byte ble1Handle4ValueLen;
    public byte Ble1Handle4ValueLen
    {
      get { return this.ble1Handle4ValueLen; }
      set
      {
        if (value == this.Ble1Handle4ValueLen)
          return;
        this.ble1Handle4ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle4ValueLen"));
      }
    }

    private IList<byte> ble1Handle4Value;
    public IList<byte> Ble1Handle4Value
    {
      get { return this.ble1Handle4Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1Handle4Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1Handle4Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle4Value"));
      }
    }

    /// <summary>
    /// Fifth and last handle block of the first group, at offset 246 of the specific part: 1 + 17 +
    /// 4 × 57.
    /// </summary>
    private IList<byte> ble1WriteHandle5;
    public IList<byte> Ble1WriteHandle5
    {
      get { return this.ble1WriteHandle5; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1WriteHandle5))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1WriteHandle5 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle5"));
      }
    }

    private byte ble1Handle5ValueLen;
    public byte Ble1Handle5ValueLen
    {
      get { return this.ble1Handle5ValueLen; }
      set
      {
        if (value == this.Ble1Handle5ValueLen)
          return;
        this.ble1Handle5ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle5ValueLen"));
      }
    }

    /// <summary>
    /// Last field of the first group. It ends at offset 302, so the second group's Id follows at
    /// 303.
    /// </summary>
    private IList<byte> ble1Handle5Value;
    public IList<byte> Ble1Handle5Value
    {
      get { return this.ble1Handle5Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble1Handle5Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble1Handle5Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle5Value"));
      }
    }

    /// <summary>
    /// Starts the second group, at offset 303 of the specific part: 1 + 302.
    /// </summary>
    private byte ble2Id;
    public byte Ble2Id
    {
      get { return this.ble2Id; }
      set
      {
        if (value == this.Ble2Id)
          return;
        this.ble2Id = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Id"));
      }
    }

    private IList<byte> ble2Read;
    public IList<byte> Ble2Read
    {
      get { return this.ble2Read; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2Read))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2Read = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Read"));
      }
    }

    private IList<byte> ble2WriteHandle1;
    public IList<byte> Ble2WriteHandle1
    {
      get { return this.ble2WriteHandle1; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2WriteHandle1))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2WriteHandle1 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle1"));
      }
    }

    private byte ble2Handle1ValueLen;
    public byte Ble2Handle1ValueLen
    {
      get { return this.ble2Handle1ValueLen; }
      set
      {
        if (value == this.Ble2Handle1ValueLen)
          return;
        this.ble2Handle1ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle1ValueLen"));
      }
    }

    private IList<byte> ble2Handle1Value;
    public IList<byte> Ble2Handle1Value
    {
      get { return this.ble2Handle1Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2Handle1Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2Handle1Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle1Value"));
      }
    }

    private IList<byte> ble2WriteHandle2;
    public IList<byte> Ble2WriteHandle2
    {
      get { return this.ble2WriteHandle2; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2WriteHandle2))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2WriteHandle2 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle2"));
      }
    }

    private byte ble2Handle2ValueLen;
    public byte Ble2Handle2ValueLen
    {
      get { return this.ble2Handle2ValueLen; }
      set
      {
        if (value == this.Ble2Handle2ValueLen)
          return;
        this.ble2Handle2ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle2ValueLen"));
      }
    }

    private IList<byte> ble2Handle2Value;
    public IList<byte> Ble2Handle2Value
    {
      get { return this.ble2Handle2Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2Handle2Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2Handle2Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle2Value"));
      }
    }

    private IList<byte> ble2WriteHandle3;
    public IList<byte> Ble2WriteHandle3
    {
      get { return this.ble2WriteHandle3; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2WriteHandle3))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2WriteHandle3 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle3"));
      }
    }

    private byte ble2Handle3ValueLen;
    public byte Ble2Handle3ValueLen
    {
      get { return this.ble2Handle3ValueLen; }
      set
      {
        if (value == this.Ble2Handle3ValueLen)
          return;
        this.ble2Handle3ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle3ValueLen"));
      }
    }

    private IList<byte> ble2Handle3Value;
    public IList<byte> Ble2Handle3Value
    {
      get { return this.ble2Handle3Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2Handle3Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2Handle3Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle3Value"));
      }
    }

    private IList<byte> ble2WriteHandle4;
    public IList<byte> Ble2WriteHandle4
    {
      get { return this.ble2WriteHandle4; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2WriteHandle4))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2WriteHandle4 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle4"));
      }
    }

    private byte ble2Handle4ValueLen;
    public byte Ble2Handle4ValueLen
    {
      get { return this.ble2Handle4ValueLen; }
      set
      {
        if (value == this.Ble2Handle4ValueLen)
          return;
        this.ble2Handle4ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle4ValueLen"));
      }
    }

    private IList<byte> ble2Handle4Value;
    public IList<byte> Ble2Handle4Value
    {
      get { return this.ble2Handle4Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2Handle4Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2Handle4Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle4Value"));
      }
    }

    private IList<byte> ble2WriteHandle5;
    public IList<byte> Ble2WriteHandle5
    {
      get { return this.ble2WriteHandle5; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2WriteHandle5))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2WriteHandle5 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle5"));
      }
    }

    private byte ble2Handle5ValueLen;
    public byte Ble2Handle5ValueLen
    {
      get { return this.ble2Handle5ValueLen; }
      set
      {
        if (value == this.Ble2Handle5ValueLen)
          return;
        this.ble2Handle5ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle5ValueLen"));
      }
    }

    private IList<byte> ble2Handle5Value;
    public IList<byte> Ble2Handle5Value
    {
      get { return this.ble2Handle5Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble2Handle5Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble2Handle5Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle5Value"));
      }
    }

    /// <summary>
    /// Starts the third group, at offset 605 of the specific part: 1 + 2 × 302.
    /// </summary>
    private byte ble3Id;
    public byte Ble3Id
    {
      get { return this.ble3Id; }
      set
      {
        if (value == this.Ble3Id)
          return;
        this.ble3Id = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Id"));
      }
    }

    private IList<byte> ble3Read;
    public IList<byte> Ble3Read
    {
      get { return this.ble3Read; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3Read))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3Read = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Read"));
      }
    }

    private IList<byte> ble3WriteHandle1;
    public IList<byte> Ble3WriteHandle1
    {
      get { return this.ble3WriteHandle1; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3WriteHandle1))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3WriteHandle1 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle1"));
      }
    }

    private byte ble3Handle1ValueLen;
    public byte Ble3Handle1ValueLen
    {
      get { return this.ble3Handle1ValueLen; }
      set
      {
        if (value == this.Ble3Handle1ValueLen)
          return;
        this.ble3Handle1ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle1ValueLen"));
      }
    }

    private IList<byte> ble3Handle1Value;
    public IList<byte> Ble3Handle1Value
    {
      get { return this.ble3Handle1Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3Handle1Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3Handle1Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle1Value"));
      }
    }

    private IList<byte> ble3WriteHandle2;
    public IList<byte> Ble3WriteHandle2
    {
      get { return this.ble3WriteHandle2; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3WriteHandle2))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3WriteHandle2 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle2"));
      }
    }

    private byte ble3Handle2ValueLen;
    public byte Ble3Handle2ValueLen
    {
      get { return this.ble3Handle2ValueLen; }
      set
      {
        if (value == this.Ble3Handle2ValueLen)
          return;
        this.ble3Handle2ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle2ValueLen"));
      }
    }

    private IList<byte> ble3Handle2Value;
    public IList<byte> Ble3Handle2Value
    {
      get { return this.ble3Handle2Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3Handle2Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3Handle2Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle2Value"));
      }
    }

    private IList<byte> ble3WriteHandle3;
    public IList<byte> Ble3WriteHandle3
    {
      get { return this.ble3WriteHandle3; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3WriteHandle3))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3WriteHandle3 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle3"));
      }
    }

    private byte ble3Handle3ValueLen;
    public byte Ble3Handle3ValueLen
    {
      get { return this.ble3Handle3ValueLen; }
      set
      {
        if (value == this.Ble3Handle3ValueLen)
          return;
        this.ble3Handle3ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle3ValueLen"));
      }
    }

    private IList<byte> ble3Handle3Value;
    public IList<byte> Ble3Handle3Value
    {
      get { return this.ble3Handle3Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3Handle3Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3Handle3Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle3Value"));
      }
    }

    private IList<byte> ble3WriteHandle4;
    public IList<byte> Ble3WriteHandle4
    {
      get { return this.ble3WriteHandle4; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3WriteHandle4))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3WriteHandle4 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle4"));
      }
    }

    private byte ble3Handle4ValueLen;
    public byte Ble3Handle4ValueLen
    {
      get { return this.ble3Handle4ValueLen; }
      set
      {
        if (value == this.Ble3Handle4ValueLen)
          return;
        this.ble3Handle4ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle4ValueLen"));
      }
    }

    private IList<byte> ble3Handle4Value;
    public IList<byte> Ble3Handle4Value
    {
      get { return this.ble3Handle4Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3Handle4Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3Handle4Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle4Value"));
      }
    }

    private IList<byte> ble3WriteHandle5;
    public IList<byte> Ble3WriteHandle5
    {
      get { return this.ble3WriteHandle5; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3WriteHandle5))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3WriteHandle5 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle5"));
      }
    }

    private byte ble3Handle5ValueLen;
    public byte Ble3Handle5ValueLen
    {
      get { return this.ble3Handle5ValueLen; }
      set
      {
        if (value == this.Ble3Handle5ValueLen)
          return;
        this.ble3Handle5ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle5ValueLen"));
      }
    }

    private IList<byte> ble3Handle5Value;
    public IList<byte> Ble3Handle5Value
    {
      get { return this.ble3Handle5Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble3Handle5Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble3Handle5Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle5Value"));
      }
    }

    /// <summary>
    /// Starts the fourth and last group, at offset 907 of the specific part: 1 + 3 × 302.
    /// </summary>
    private byte ble4Id;
    public byte Ble4Id
    {
      get { return this.ble4Id; }
      set
      {
        if (value == this.Ble4Id)
          return;
        this.ble4Id = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Id"));
      }
    }

    private IList<byte> ble4Read;
    public IList<byte> Ble4Read
    {
      get { return this.ble4Read; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4Read))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4Read = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Read"));
      }
    }

    private IList<byte> ble4WriteHandle1;
    public IList<byte> Ble4WriteHandle1
    {
      get { return this.ble4WriteHandle1; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4WriteHandle1))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4WriteHandle1 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle1"));
      }
    }

    private byte ble4Handle1ValueLen;
    public byte Ble4Handle1ValueLen
    {
      get { return this.ble4Handle1ValueLen; }
      set
      {
        if (value == this.Ble4Handle1ValueLen)
          return;
        this.ble4Handle1ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle1ValueLen"));
      }
    }

    private IList<byte> ble4Handle1Value;
    public IList<byte> Ble4Handle1Value
    {
      get { return this.ble4Handle1Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4Handle1Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4Handle1Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle1Value"));
      }
    }

    private IList<byte> ble4WriteHandle2;
    public IList<byte> Ble4WriteHandle2
    {
      get { return this.ble4WriteHandle2; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4WriteHandle2))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4WriteHandle2 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle2"));
      }
    }

    private byte ble4Handle2ValueLen;
    public byte Ble4Handle2ValueLen
    {
      get { return this.ble4Handle2ValueLen; }
      set
      {
        if (value == this.Ble4Handle2ValueLen)
          return;
        this.ble4Handle2ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle2ValueLen"));
      }
    }

    private IList<byte> ble4Handle2Value;
    public IList<byte> Ble4Handle2Value
    {
      get { return this.ble4Handle2Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4Handle2Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4Handle2Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle2Value"));
      }
    }

    private IList<byte> ble4WriteHandle3;
    public IList<byte> Ble4WriteHandle3
    {
      get { return this.ble4WriteHandle3; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4WriteHandle3))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4WriteHandle3 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle3"));
      }
    }

    private byte ble4Handle3ValueLen;
    public byte Ble4Handle3ValueLen
    {
      get { return this.ble4Handle3ValueLen; }
      set
      {
        if (value == this.Ble4Handle3ValueLen)
          return;
        this.ble4Handle3ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle3ValueLen"));
      }
    }

    private IList<byte> ble4Handle3Value;
    public IList<byte> Ble4Handle3Value
    {
      get { return this.ble4Handle3Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4Handle3Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4Handle3Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle3Value"));
      }
    }

    private IList<byte> ble4WriteHandle4;
    public IList<byte> Ble4WriteHandle4
    {
      get { return this.ble4WriteHandle4; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4WriteHandle4))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4WriteHandle4 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle4"));
      }
    }

    private byte ble4Handle4ValueLen;
    public byte Ble4Handle4ValueLen
    {
      get { return this.ble4Handle4ValueLen; }
      set
      {
        if (value == this.Ble4Handle4ValueLen)
          return;
        this.ble4Handle4ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle4ValueLen"));
      }
    }

    private IList<byte> ble4Handle4Value;
    public IList<byte> Ble4Handle4Value
    {
      get { return this.ble4Handle4Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4Handle4Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4Handle4Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle4Value"));
      }
    }

    private IList<byte> ble4WriteHandle5;
    public IList<byte> Ble4WriteHandle5
    {
      get { return this.ble4WriteHandle5; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4WriteHandle5))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4WriteHandle5 = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle5"));
      }
    }

    private byte ble4Handle5ValueLen;
    public byte Ble4Handle5ValueLen
    {
      get { return this.ble4Handle5ValueLen; }
      set
      {
        if (value == this.Ble4Handle5ValueLen)
          return;
        this.ble4Handle5ValueLen = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle5ValueLen"));
      }
    }

    /// <summary>
    /// Last field on the wire. It ends at offset 1208, so the specific part is 1209 bytes long, as
    /// GetSpecificByteLength returns.
    /// </summary>
    private IList<byte> ble4Handle5Value;
    public IList<byte> Ble4Handle5Value
    {
      get { return this.ble4Handle5Value; }
      set
      {
        if (object.ReferenceEquals(value, this.Ble4Handle5Value))
          return;
        if (object.ReferenceEquals(value, null))
          throw new ArgumentNullException();
        this.ble4Handle5Value = value;
        this.OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle5Value"));
      }
    }

    /// <summary>
    /// The getter returns the base value that the parameterless constructor set once. Any instance
    /// built through either constructor therefore reports GetBleHandle.
    /// </summary>
    public override BluetoothLowEnergyManagementLeaf Leaf
    {
      get { return base.Leaf; }
      set
      {
        // Only the classifier this type was built with is accepted, and it is not stored again.
        if (value != BluetoothLowEnergyManagementLeaf.GetBleHandle)
          throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetBleHandle");
      }
    }

    /// <summary>
    /// Checks the base state first, then every field in wire order, stopping at the first
    /// difference. Lists are compared by content with SequenceEqual, so a clone compares equal even
    /// though it holds different list objects.
    /// </summary>
    public virtual bool Equals(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle other)
    {
      // Null is never equal.
      if (object.ReferenceEquals(other, null))
        return false;
      return base.Equals(other)
        && this.ReturnCode.Equals(other.ReturnCode)
        && this.Ble1Id.Equals(other.Ble1Id)
        && this.Ble1Read.SequenceEqual(other.Ble1Read)
        && this.Ble1WriteHandle1.SequenceEqual(other.Ble1WriteHandle1)
        && this.Ble1Handle1ValueLen.Equals(other.Ble1Handle1ValueLen)
        && this.Ble1Handle1Value.SequenceEqual(other.Ble1Handle1Value)
        && this.Ble1WriteHandle2.SequenceEqual(other.Ble1WriteHandle2)
        && this.Ble1Handle2ValueLen.Equals(other.Ble1Handle2ValueLen)
        && this.Ble1Handle2Value.SequenceEqual(other.Ble1Handle2Value)
        && this.Ble1WriteHandle3.SequenceEqual(other.Ble1WriteHandle3)
        && this.Ble1Handle3ValueLen.Equals(other.Ble1Handle3ValueLen)
        && this.Ble1Handle3Value.SequenceEqual(other.Ble1Handle3Value)
        && this.Ble1WriteHandle4.SequenceEqual(other.Ble1WriteHandle4)
        && this.Ble1Handle4ValueLen.Equals(other.Ble1Handle4ValueLen)
        && this.Ble1Handle4Value.SequenceEqual(other.Ble1Handle4Value)
        && this.Ble1WriteHandle5.SequenceEqual(other.Ble1WriteHandle5)
        && this.Ble1Handle5ValueLen.Equals(other.Ble1Handle5ValueLen)
        && this.Ble1Handle5Value.SequenceEqual(other.Ble1Handle5Value)
        && this.Ble2Id.Equals(other.Ble2Id)
        && this.Ble2Read.SequenceEqual(other.Ble2Read)
        && this.Ble2WriteHandle1.SequenceEqual(other.Ble2WriteHandle1)
        && this.Ble2Handle1ValueLen.Equals(other.Ble2Handle1ValueLen)
        && this.Ble2Handle1Value.SequenceEqual(other.Ble2Handle1Value)
        && this.Ble2WriteHandle2.SequenceEqual(other.Ble2WriteHandle2)
        && this.Ble2Handle2ValueLen.Equals(other.Ble2Handle2ValueLen)
        && this.Ble2Handle2Value.SequenceEqual(other.Ble2Handle2Value)
        && this.Ble2WriteHandle3.SequenceEqual(other.Ble2WriteHandle3)
        && this.Ble2Handle3ValueLen.Equals(other.Ble2Handle3ValueLen)
        && this.Ble2Handle3Value.SequenceEqual(other.Ble2Handle3Value)
        && this.Ble2WriteHandle4.SequenceEqual(other.Ble2WriteHandle4)
        && this.Ble2Handle4ValueLen.Equals(other.Ble2Handle4ValueLen)
        && this.Ble2Handle4Value.SequenceEqual(other.Ble2Handle4Value)
        && this.Ble2WriteHandle5.SequenceEqual(other.Ble2WriteHandle5)
        && this.Ble2Handle5ValueLen.Equals(other.Ble2Handle5ValueLen)
        && this.Ble2Handle5Value.SequenceEqual(other.Ble2Handle5Value)
        && this.Ble3Id.Equals(other.Ble3Id)
        && this.Ble3Read.SequenceEqual(other.Ble3Read)
        && this.Ble3WriteHandle1.SequenceEqual(other.Ble3WriteHandle1)
        && this.Ble3Handle1ValueLen.Equals(other.Ble3Handle1ValueLen)
        && this.Ble3Handle1Value.SequenceEqual(other.Ble3Handle1Value)
        && this.Ble3WriteHandle2.SequenceEqual(other.Ble3WriteHandle2)
        && this.Ble3Handle2ValueLen.Equals(other.Ble3Handle2ValueLen)
        && this.Ble3Handle2Value.SequenceEqual(other.Ble3Handle2Value)
        && this.Ble3WriteHandle3.SequenceEqual(other.Ble3WriteHandle3)
        && this.Ble3Handle3ValueLen.Equals(other.Ble3Handle3ValueLen)
        && this.Ble3Handle3Value.SequenceEqual(other.Ble3Handle3Value)
        && this.Ble3WriteHandle4.SequenceEqual(other.Ble3WriteHandle4)
        && this.Ble3Handle4ValueLen.Equals(other.Ble3Handle4ValueLen)
        && this.Ble3Handle4Value.SequenceEqual(other.Ble3Handle4Value)
        && this.Ble3WriteHandle5.SequenceEqual(other.Ble3WriteHandle5)
        && this.Ble3Handle5ValueLen.Equals(other.Ble3Handle5ValueLen)
        && this.Ble3Handle5Value.SequenceEqual(other.Ble3Handle5Value)
        && this.Ble4Id.Equals(other.Ble4Id)
        && this.Ble4Read.SequenceEqual(other.Ble4Read)
        && this.Ble4WriteHandle1.SequenceEqual(other.Ble4WriteHandle1)
        && this.Ble4Handle1ValueLen.Equals(other.Ble4Handle1ValueLen)
        && this.Ble4Handle1Value.SequenceEqual(other.Ble4Handle1Value)
        && this.Ble4WriteHandle2.SequenceEqual(other.Ble4WriteHandle2)
        && this.Ble4Handle2ValueLen.Equals(other.Ble4Handle2ValueLen)
        && this.Ble4Handle2Value.SequenceEqual(other.Ble4Handle2Value)
        && this.Ble4WriteHandle3.SequenceEqual(other.Ble4WriteHandle3)
        && this.Ble4Handle3ValueLen.Equals(other.Ble4Handle3ValueLen)
        && this.Ble4Handle3Value.SequenceEqual(other.Ble4Handle3Value)
        && this.Ble4WriteHandle4.SequenceEqual(other.Ble4WriteHandle4)
        && this.Ble4Handle4ValueLen.Equals(other.Ble4Handle4ValueLen)
        && this.Ble4Handle4Value.SequenceEqual(other.Ble4Handle4Value)
        && this.Ble4WriteHandle5.SequenceEqual(other.Ble4WriteHandle5)
        && this.Ble4Handle5ValueLen.Equals(other.Ble4Handle5ValueLen)
        && this.Ble4Handle5Value.SequenceEqual(other.Ble4Handle5Value);
    }

    /// <summary>
    /// Accepts this type or any subclass, and routes to the typed overload, which a subclass may
    /// override. A null or any other leaf attribute type is unequal.
    /// </summary>
    public override bool Equals(BluetoothLowEnergyManagementResponseLeafAttribute other)
    {
      // IsAssignableFrom on the runtime type admits subclasses as well as this exact type.
      if (!object.ReferenceEquals(other, null) && typeof(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle).IsAssignableFrom(other.GetType()))
        return this.Equals((BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle)other);
      return false;
    }

    /// <summary>
    /// Writes the base part, then the specific part that GetSpecificByteLength sizes at 1209 bytes.
    /// Each list writes as many bytes as it currently holds, so that size holds only while every
    /// list keeps 16 or 40 entries.
    /// </summary>
    public override void Pack(IEndianBinaryWriter writer)
    {
      // Write order must match UnpackClassifiedFields and GetSpecificByteLength.
      base.Pack(writer);
      // ReturnCode goes out as one byte, matching the leading 1 in GetSpecificByteLength and the
      // single ReadByte in UnpackClassifiedFields.
      writer.Write((byte)this.ReturnCode);
      // First group starts here, at offset 1 of the specific part.
      writer.Write(this.Ble1Id);
      // Writes entries in index order, one byte each, with no length prefix. The reader relies on
      // the fixed count alone.
      for (int i = 0; i < this.Ble1Read.Count; ++i)
        writer.Write(this.Ble1Read[i]);
      for (int i = 0; i < this.Ble1WriteHandle1.Count; ++i)
        writer.Write(this.Ble1WriteHandle1[i]);
      // Written as stored, ahead of the Value bytes, even if it is larger than the 40 bytes that
      // follow.
      writer.Write(this.Ble1Handle1ValueLen);
      // Writes all entries of the Value list, not just the first ValueLen of them.
      for (int i = 0; i < this.Ble1Handle1Value.Count; ++i)
        writer.Write(this.Ble1Handle1Value[i]);
      for (int i = 0; i < this.Ble1WriteHandle2.Count; ++i)
        writer.Write(this.Ble1WriteHandle2[i]);
      writer.Write(this.Ble1Handle2ValueLen);
      for (int i = 0; i < this.Ble1Handle2Value.Count; ++i)
        writer.Write(this.Ble1Handle2Value[i]);
      for (int i = 0; i < this.Ble1WriteHandle3.Count; ++i)
        writer.Write(this.Ble1WriteHandle3[i]);
      writer.Write(this.Ble1Handle3ValueLen);
      for (int i = 0; i < this.Ble1Handle3Value.Count; ++i)
        writer.Write(this.Ble1Handle3Value[i]);
      for (int i = 0; i < this.Ble1WriteHandle4.Count; ++i)
        writer.Write(this.Ble1WriteHandle4[i]);
      writer.Write(this.Ble1Handle4ValueLen);
      for (int i = 0; i < this.Ble1Handle4Value.Count; ++i)
        writer.Write(this.Ble1Handle4Value[i]);
      for (int i = 0; i < this.Ble1WriteHandle5.Count; ++i)
        writer.Write(this.Ble1WriteHandle5[i]);
      writer.Write(this.Ble1Handle5ValueLen);
      for (int i = 0; i < this.Ble1Handle5Value.Count; ++i)
        writer.Write(this.Ble1Handle5Value[i]);
      // Second group, at offset 303 of the specific part.
      writer.Write(this.Ble2Id);
      for (int i = 0; i < this.Ble2Read.Count; ++i)
        writer.Write(this.Ble2Read[i]);
      for (int i = 0; i < this.Ble2WriteHandle1.Count; ++i)
        writer.Write(this.Ble2WriteHandle1[i]);
      writer.Write(this.Ble2Handle1ValueLen);
      for (int i = 0; i < this.Ble2Handle1Value.Count; ++i)
        writer.Write(this.Ble2Handle1Value[i]);
      for (int i = 0; i < this.Ble2WriteHandle2.Count; ++i)
        writer.Write(this.Ble2WriteHandle2[i]);
      writer.Write(this.Ble2Handle2ValueLen);
      for (int i = 0; i < this.Ble2Handle2Value.Count; ++i)
        writer.Write(this.Ble2Handle2Value[i]);
      for (int i = 0; i < this.Ble2WriteHandle3.Count; ++i)
        writer.Write(this.Ble2WriteHandle3[i]);
      writer.Write(this.Ble2Handle3ValueLen);
      for (int i = 0; i < this.Ble2Handle3Value.Count; ++i)
        writer.Write(this.Ble2Handle3Value[i]);
      for (int i = 0; i < this.Ble2WriteHandle4.Count; ++i)
        writer.Write(this.Ble2WriteHandle4[i]);
      writer.Write(this.Ble2Handle4ValueLen);
      for (int i = 0; i < this.Ble2Handle4Value.Count; ++i)
        writer.Write(this.Ble2Handle4Value[i]);
      for (int i = 0; i < this.Ble2WriteHandle5.Count; ++i)
        writer.Write(this.Ble2WriteHandle5[i]);
      writer.Write(this.Ble2Handle5ValueLen);
      for (int i = 0; i < this.Ble2Handle5Value.Count; ++i)
        writer.Write(this.Ble2Handle5Value[i]);
      // Third group, at offset 605 of the specific part.
      writer.Write(this.Ble3Id);
      for (int i = 0; i < this.Ble3Read.Count; ++i)
        writer.Write(this.Ble3Read[i]);
      for (int i = 0; i < this.Ble3WriteHandle1.Count; ++i)
        writer.Write(this.Ble3WriteHandle1[i]);
      writer.Write(this.Ble3Handle1ValueLen);
      for (int i = 0; i < this.Ble3Handle1Value.Count; ++i)
        writer.Write(this.Ble3Handle1Value[i]);
      for (int i = 0; i < this.Ble3WriteHandle2.Count; ++i)
        writer.Write(this.Ble3WriteHandle2[i]);
      writer.Write(this.Ble3Handle2ValueLen);
      for (int i = 0; i < this.Ble3Handle2Value.Count; ++i)
        writer.Write(this.Ble3Handle2Value[i]);
      for (int i = 0; i < this.Ble3WriteHandle3.Count; ++i)
        writer.Write(this.Ble3WriteHandle3[i]);
      writer.Write(this.Ble3Handle3ValueLen);
      for (int i = 0; i < this.Ble3Handle3Value.Count; ++i)
        writer.Write(this.Ble3Handle3Value[i]);
      for (int i = 0; i < this.Ble3WriteHandle4.Count; ++i)
        writer.Write(this.Ble3WriteHandle4[i]);
      writer.Write(this.Ble3Handle4ValueLen);
      for (int i = 0; i < this.Ble3Handle4Value.Count; ++i)
        writer.Write(this.Ble3Handle4Value[i]);
      for (int i = 0; i < this.Ble3WriteHandle5.Count; ++i)
        writer.Write(this.Ble3WriteHandle5[i]);
      writer.Write(this.Ble3Handle5ValueLen);
      for (int i = 0; i < this.Ble3Handle5Value.Count; ++i)
        writer.Write(this.Ble3Handle5Value[i]);
      // Fourth group, at offset 907 of the specific part. It runs to the end at 1209.
      writer.Write(this.Ble4Id);
      for (int i = 0; i < this.Ble4Read.Count; ++i)
        writer.Write(this.Ble4Read[i]);
      for (int i = 0; i < this.Ble4WriteHandle1.Count; ++i)
        writer.Write(this.Ble4WriteHandle1[i]);
      writer.Write(this.Ble4Handle1ValueLen);
      for (int i = 0; i < this.Ble4Handle1Value.Count; ++i)
        writer.Write(this.Ble4Handle1Value[i]);
      for (int i = 0; i < this.Ble4WriteHandle2.Count; ++i)
        writer.Write(this.Ble4WriteHandle2[i]);
      writer.Write(this.Ble4Handle2ValueLen);
      for (int i = 0; i < this.Ble4Handle2Value.Count; ++i)
        writer.Write(this.Ble4Handle2Value[i]);
      for (int i = 0; i < this.Ble4WriteHandle3.Count; ++i)
        writer.Write(this.Ble4WriteHandle3[i]);
      writer.Write(this.Ble4Handle3ValueLen);
      for (int i = 0; i < this.Ble4Handle3Value.Count; ++i)
        writer.Write(this.Ble4Handle3Value[i]);
      for (int i = 0; i < this.Ble4WriteHandle4.Count; ++i)
        writer.Write(this.Ble4WriteHandle4[i]);
      writer.Write(this.Ble4Handle4ValueLen);
      for (int i = 0; i < this.Ble4Handle4Value.Count; ++i)
        writer.Write(this.Ble4Handle4Value[i]);
      for (int i = 0; i < this.Ble4WriteHandle5.Count; ++i)
        writer.Write(this.Ble4WriteHandle5[i]);
      writer.Write(this.Ble4Handle5ValueLen);
      for (int i = 0; i < this.Ble4Handle5Value.Count; ++i)
        writer.Write(this.Ble4Handle5Value[i]);
    }

    /// <summary>
    /// Builds a new instance field by field. Byte fields are copied by value. Each list property is
    /// set from ListOps.Clone of the source list rather than assigned the source reference, so a
    /// null result would throw in the setter.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle CloneSpecific()
    {
      // The parameterless constructor already fixes Leaf to GetBleHandle, the only value the Leaf
      // setter accepts, so Leaf needs no copying.
      var clone = new BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle();
      // Setting fields on the clone raises PropertyChanged on the clone only, and only for values
      // that differ from its defaults.
      clone.ReturnCode = this.ReturnCode;
      clone.Ble1Id = this.Ble1Id;
      clone.Ble1Read = ListOps.Clone(this.Ble1Read);
      clone.Ble1WriteHandle1 = ListOps.Clone(this.Ble1WriteHandle1);
      clone.Ble1Handle1ValueLen = this.Ble1Handle1ValueLen;
      clone.Ble1Handle1Value = ListOps.Clone(this.Ble1Handle1Value);
      clone.Ble1WriteHandle2 = ListOps.Clone(this.Ble1WriteHandle2);
      clone.Ble1Handle2ValueLen = this.Ble1Handle2ValueLen;
      clone.Ble1Handle2Value = ListOps.Clone(this.Ble1Handle2Value);
      clone.Ble1WriteHandle3 = ListOps.Clone(this.Ble1WriteHandle3);
      clone.Ble1Handle3ValueLen = this.Ble1Handle3ValueLen;
      clone.Ble1Handle3Value = ListOps.Clone(this.Ble1Handle3Value);
      clone.Ble1WriteHandle4 = ListOps.Clone(this.Ble1WriteHandle4);
      clone.Ble1Handle4ValueLen = this.Ble1Handle4ValueLen;
      clone.Ble1Handle4Value = ListOps.Clone(this.Ble1Handle4Value);
      clone.Ble1WriteHandle5 = ListOps.Clone(this.Ble1WriteHandle5);
      clone.Ble1Handle5ValueLen = this.Ble1Handle5ValueLen;
      clone.Ble1Handle5Value = ListOps.Clone(this.Ble1Handle5Value);
      clone.Ble2Id = this.Ble2Id;
      clone.Ble2Read = ListOps.Clone(this.Ble2Read);
      clone.Ble2WriteHandle1 = ListOps.Clone(this.Ble2WriteHandle1);
      clone.Ble2Handle1ValueLen = this.Ble2Handle1ValueLen;
      clone.Ble2Handle1Value = ListOps.Clone(this.Ble2Handle1Value);
      clone.Ble2WriteHandle2 = ListOps.Clone(this.Ble2WriteHandle2);
      clone.Ble2Handle2ValueLen = this.Ble2Handle2ValueLen;
      clone.Ble2Handle2Value = ListOps.Clone(this.Ble2Handle2Value);
      clone.Ble2WriteHandle3 = ListOps.Clone(this.Ble2WriteHandle3);
      clone.Ble2Handle3ValueLen = this.Ble2Handle3ValueLen;
      clone.Ble2Handle3Value = ListOps.Clone(this.Ble2Handle3Value);
      clone.Ble2WriteHandle4 = ListOps.Clone(this.Ble2WriteHandle4);
      clone.Ble2Handle4ValueLen = this.Ble2Handle4ValueLen;
      clone.Ble2Handle4Value = ListOps.Clone(this.Ble2Handle4Value);
      clone.Ble2WriteHandle5 = ListOps.Clone(this.Ble2WriteHandle5);
      clone.Ble2Handle5ValueLen = this.Ble2Handle5ValueLen;
      clone.Ble2Handle5Value = ListOps.Clone(this.Ble2Handle5Value);
      clone.Ble3Id = this.Ble3Id;
      clone.Ble3Read = ListOps.Clone(this.Ble3Read);
      clone.Ble3WriteHandle1 = ListOps.Clone(this.Ble3WriteHandle1);
      clone.Ble3Handle1ValueLen = this.Ble3Handle1ValueLen;
      clone.Ble3Handle1Value = ListOps.Clone(this.Ble3Handle1Value);
      clone.Ble3WriteHandle2 = ListOps.Clone(this.Ble3WriteHandle2);
      clone.Ble3Handle2ValueLen = this.Ble3Handle2ValueLen;
      clone.Ble3Handle2Value = ListOps.Clone(this.Ble3Handle2Value);
      clone.Ble3WriteHandle3 = ListOps.Clone(this.Ble3WriteHandle3);
      clone.Ble3Handle3ValueLen = this.Ble3Handle3ValueLen;
      clone.Ble3Handle3Value = ListOps.Clone(this.Ble3Handle3Value);
      clone.Ble3WriteHandle4 = ListOps.Clone(this.Ble3WriteHandle4);
      clone.Ble3Handle4ValueLen = this.Ble3Handle4ValueLen;
      clone.Ble3Handle4Value = ListOps.Clone(this.Ble3Handle4Value);
      clone.Ble3WriteHandle5 = ListOps.Clone(this.Ble3WriteHandle5);
      clone.Ble3Handle5ValueLen = this.Ble3Handle5ValueLen;
      clone.Ble3Handle5Value = ListOps.Clone(this.Ble3Handle5Value);
      clone.Ble4Id = this.Ble4Id;
      clone.Ble4Read = ListOps.Clone(this.Ble4Read);
      clone.Ble4WriteHandle1 = ListOps.Clone(this.Ble4WriteHandle1);
      clone.Ble4Handle1ValueLen = this.Ble4Handle1ValueLen;
      clone.Ble4Handle1Value = ListOps.Clone(this.Ble4Handle1Value);
      clone.Ble4WriteHandle2 = ListOps.Clone(this.Ble4WriteHandle2);
      clone.Ble4Handle2ValueLen = this.Ble4Handle2ValueLen;
      clone.Ble4Handle2Value = ListOps.Clone(this.Ble4Handle2Value);
      clone.Ble4WriteHandle3 = ListOps.Clone(this.Ble4WriteHandle3);
      clone.Ble4Handle3ValueLen = this.Ble4Handle3ValueLen;
      clone.Ble4Handle3Value = ListOps.Clone(this.Ble4Handle3Value);
      clone.Ble4WriteHandle4 = ListOps.Clone(this.Ble4WriteHandle4);
      clone.Ble4Handle4ValueLen = this.Ble4Handle4ValueLen;
      clone.Ble4Handle4Value = ListOps.Clone(this.Ble4Handle4Value);
      clone.Ble4WriteHandle5 = ListOps.Clone(this.Ble4WriteHandle5);
      clone.Ble4Handle5ValueLen = this.Ble4Handle5ValueLen;
      clone.Ble4Handle5Value = ListOps.Clone(this.Ble4Handle5Value);
      return clone;
    }

    /// <summary>
    /// Fixed size of the specific part: 1 for ReturnCode plus four groups of 302 bytes, 1 + 4 × 302
    /// = 1209. A group is Id 1 + Read 16 + five handle blocks, each WriteHandle 16 + ValueLen 1 +
    /// Value 40 = 57, so 17 + 5 × 57 = 302.
    /// </summary>
    protected override int GetSpecificByteLength()
    {
      // Terms follow Pack's field order. With the first group starting at offset 1,
      // Ble1WriteHandle1 is at 18, Ble1Handle1ValueLen at 34, Ble1Handle1Value at 35 to 74 and
      // Ble1WriteHandle2 at 75. Resizing any list means changing this sum, the constructor bounds
      // and the descriptor's ListFieldInfo together.
      return 1 + 1 + 16 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 1 + 16 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 1 + 16 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 1 + 16 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40 + 16 + 1 + 40;
    }

    /// <summary>
    /// Explicit interface member, so IHasByteLength callers get the same result as GetByteLength on
    /// the class.
    /// </summary>
    int IHasByteLength.IGetByteLength()
    {
      return this.GetByteLength();
    }

    /// <summary>
    /// Base fields first, then one labelled entry per field in wire order. The labels match the
    /// display names passed to the field descriptors.
    /// </summary>
    public override void WriteDescription(StringBuilder builder, string indent)
    {
      // Keeps the base part ahead of this type's fields, as in Pack.
      base.WriteDescription(builder, indent);
      PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
      PrintableBase.PrintField("Ble1 Id", Ble1Id, builder, indent);
      PrintableBase.PrintField("Ble1 Read", Ble1Read, builder, indent);
      PrintableBase.PrintField("Ble1 Write Handle1", Ble1WriteHandle1, builder, indent);
      PrintableBase.PrintField("Ble1 Handle1 Value Len", Ble1Handle1ValueLen, builder, indent);
      PrintableBase.PrintField("Ble1 Handle1 Value", Ble1Handle1Value, builder, indent);
      PrintableBase.PrintField("Ble1 Write Handle2", Ble1WriteHandle2, builder, indent);
      PrintableBase.PrintField("Ble1 Handle2 Value Len", Ble1Handle2ValueLen, builder, indent);
      PrintableBase.PrintField("Ble1 Handle2 Value", Ble1Handle2Value, builder, indent);
      PrintableBase.PrintField("Ble1 Write Handle3", Ble1WriteHandle3, builder, indent);
      PrintableBase.PrintField("Ble1 Handle3 Value Len", Ble1Handle3ValueLen, builder, indent);
      PrintableBase.PrintField("Ble1 Handle3 Value", Ble1Handle3Value, builder, indent);
      PrintableBase.PrintField("Ble1 Write Handle4", Ble1WriteHandle4, builder, indent);
      PrintableBase.PrintField("Ble1 Handle4 Value Len", Ble1Handle4ValueLen, builder, indent);
      PrintableBase.PrintField("Ble1 Handle4 Value", Ble1Handle4Value, builder, indent);
      PrintableBase.PrintField("Ble1 Write Handle5", Ble1WriteHandle5, builder, indent);
      PrintableBase.PrintField("Ble1 Handle5 Value Len", Ble1Handle5ValueLen, builder, indent);
      PrintableBase.PrintField("Ble1 Handle5 Value", Ble1Handle5Value, builder, indent);
      PrintableBase.PrintField("Ble2 Id", Ble2Id, builder, indent);
      PrintableBase.PrintField("Ble2 Read", Ble2Read, builder, indent);
      PrintableBase.PrintField("Ble2 Write Handle1", Ble2WriteHandle1, builder, indent);
      PrintableBase.PrintField("Ble2 Handle1 Value Len", Ble2Handle1ValueLen, builder, indent);
      PrintableBase.PrintField("Ble2 Handle1 Value", Ble2Handle1Value, builder, indent);
      PrintableBase.PrintField("Ble2 Write Handle2", Ble2WriteHandle2, builder, indent);
      PrintableBase.PrintField("Ble2 Handle2 Value Len", Ble2Handle2ValueLen, builder, indent);
      PrintableBase.PrintField("Ble2 Handle2 Value", Ble2Handle2Value, builder, indent);
      PrintableBase.PrintField("Ble2 Write Handle3", Ble2WriteHandle3, builder, indent);
      PrintableBase.PrintField("Ble2 Handle3 Value Len", Ble2Handle3ValueLen, builder, indent);
      PrintableBase.PrintField("Ble2 Handle3 Value", Ble2Handle3Value, builder, indent);
      PrintableBase.PrintField("Ble2 Write Handle4", Ble2WriteHandle4, builder, indent);
      PrintableBase.PrintField("Ble2 Handle4 Value Len", Ble2Handle4ValueLen, builder, indent);
      PrintableBase.PrintField("Ble2 Handle4 Value", Ble2Handle4Value, builder, indent);
      PrintableBase.PrintField("Ble2 Write Handle5", Ble2WriteHandle5, builder, indent);
      PrintableBase.PrintField("Ble2 Handle5 Value Len", Ble2Handle5ValueLen, builder, indent);
      PrintableBase.PrintField("Ble2 Handle5 Value", Ble2Handle5Value, builder, indent);
      PrintableBase.PrintField("Ble3 Id", Ble3Id, builder, indent);
      PrintableBase.PrintField("Ble3 Read", Ble3Read, builder, indent);
      PrintableBase.PrintField("Ble3 Write Handle1", Ble3WriteHandle1, builder, indent);
      PrintableBase.PrintField("Ble3 Handle1 Value Len", Ble3Handle1ValueLen, builder, indent);
      PrintableBase.PrintField("Ble3 Handle1 Value", Ble3Handle1Value, builder, indent);
      PrintableBase.PrintField("Ble3 Write Handle2", Ble3WriteHandle2, builder, indent);
      PrintableBase.PrintField("Ble3 Handle2 Value Len", Ble3Handle2ValueLen, builder, indent);
      PrintableBase.PrintField("Ble3 Handle2 Value", Ble3Handle2Value, builder, indent);
      PrintableBase.PrintField("Ble3 Write Handle3", Ble3WriteHandle3, builder, indent);
      PrintableBase.PrintField("Ble3 Handle3 Value Len", Ble3Handle3ValueLen, builder, indent);
      PrintableBase.PrintField("Ble3 Handle3 Value", Ble3Handle3Value, builder, indent);
      PrintableBase.PrintField("Ble3 Write Handle4", Ble3WriteHandle4, builder, indent);
      PrintableBase.PrintField("Ble3 Handle4 Value Len", Ble3Handle4ValueLen, builder, indent);
      PrintableBase.PrintField("Ble3 Handle4 Value", Ble3Handle4Value, builder, indent);
      PrintableBase.PrintField("Ble3 Write Handle5", Ble3WriteHandle5, builder, indent);
      PrintableBase.PrintField("Ble3 Handle5 Value Len", Ble3Handle5ValueLen, builder, indent);
      PrintableBase.PrintField("Ble3 Handle5 Value", Ble3Handle5Value, builder, indent);
      PrintableBase.PrintField("Ble4 Id", Ble4Id, builder, indent);
      PrintableBase.PrintField("Ble4 Read", Ble4Read, builder, indent);
      PrintableBase.PrintField("Ble4 Write Handle1", Ble4WriteHandle1, builder, indent);
      PrintableBase.PrintField("Ble4 Handle1 Value Len", Ble4Handle1ValueLen, builder, indent);
      PrintableBase.PrintField("Ble4 Handle1 Value", Ble4Handle1Value, builder, indent);
      PrintableBase.PrintField("Ble4 Write Handle2", Ble4WriteHandle2, builder, indent);
      PrintableBase.PrintField("Ble4 Handle2 Value Len", Ble4Handle2ValueLen, builder, indent);
      PrintableBase.PrintField("Ble4 Handle2 Value", Ble4Handle2Value, builder, indent);
      PrintableBase.PrintField("Ble4 Write Handle3", Ble4WriteHandle3, builder, indent);
      PrintableBase.PrintField("Ble4 Handle3 Value Len", Ble4Handle3ValueLen, builder, indent);
      PrintableBase.PrintField("Ble4 Handle3 Value", Ble4Handle3Value, builder, indent);
      PrintableBase.PrintField("Ble4 Write Handle4", Ble4WriteHandle4, builder, indent);
      PrintableBase.PrintField("Ble4 Handle4 Value Len", Ble4Handle4ValueLen, builder, indent);
      PrintableBase.PrintField("Ble4 Handle4 Value", Ble4Handle4Value, builder, indent);
      PrintableBase.PrintField("Ble4 Write Handle5", Ble4WriteHandle5, builder, indent);
      PrintableBase.PrintField("Ble4 Handle5 Value Len", Ble4Handle5ValueLen, builder, indent);
      PrintableBase.PrintField("Ble4 Handle5 Value", Ble4Handle5Value, builder, indent);
    }

    /// <summary>
    /// Reads the specific part in the order Pack writes it, 1209 bytes when every list holds its
    /// full count. Lists are filled in place, so the list instances are never replaced and list
    /// contents raise no PropertyChanged.
    /// </summary>
    protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
    {
      // Collects failures from every field and supplies the result returned at the end.
      var unpacker = new PackableBase.Unpacker();
      // Each field has its own try block, so a failure is reported under that field's name. If
      // HandleException returns, the next field is read from wherever the stream stopped.
      try
      {
        // The read byte is cast to AcmReturnCode without a range check, so a byte with no named
        // member is kept as it is.
        this.ReturnCode = (AcmReturnCode)reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
      }
      try
      {
        // Byte fields are set through their setters, so PropertyChanged is raised only when the
        // read value differs from the current one.
        this.Ble1Id = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Id", reader.BaseStream);
      }
      try
      {
        // Reads exactly Count bytes. A read that fails part way leaves the earlier entries with
        // new bytes and the later ones with their old values.
        for (int i = 0; i < this.Ble1Read.Count; ++i)
          this.Ble1Read[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Read", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1WriteHandle1.Count; ++i)
          this.Ble1WriteHandle1[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1WriteHandle1", reader.BaseStream);
      }
      try
      {
        // Stored as read. It does not change how many bytes the next Value loop reads.
        this.Ble1Handle1ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle1ValueLen", reader.BaseStream);
      }
      try
      {
        // Always reads all 40 entries, whatever Ble1Handle1ValueLen holds.
        for (int i = 0; i < this.Ble1Handle1Value.Count; ++i)
          this.Ble1Handle1Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle1Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1WriteHandle2.Count; ++i)
          this.Ble1WriteHandle2[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1WriteHandle2", reader.BaseStream);
      }
      try
      {
        this.Ble1Handle2ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle2ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1Handle2Value.Count; ++i)
          this.Ble1Handle2Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle2Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1WriteHandle3.Count; ++i)
          this.Ble1WriteHandle3[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1WriteHandle3", reader.BaseStream);
      }
      try
      {
        this.Ble1Handle3ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle3ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1Handle3Value.Count; ++i)
          this.Ble1Handle3Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle3Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1WriteHandle4.Count; ++i)
          this.Ble1WriteHandle4[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1WriteHandle4", reader.BaseStream);
      }
      try
      {
        this.Ble1Handle4ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle4ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1Handle4Value.Count; ++i)
          this.Ble1Handle4Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle4Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1WriteHandle5.Count; ++i)
          this.Ble1WriteHandle5[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1WriteHandle5", reader.BaseStream);
      }
      try
      {
        this.Ble1Handle5ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle5ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble1Handle5Value.Count; ++i)
          this.Ble1Handle5Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble1Handle5Value", reader.BaseStream);
      }
      // Second group begins, at offset 303 of the specific part.
      try
      {
        this.Ble2Id = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Id", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2Read.Count; ++i)
          this.Ble2Read[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Read", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2WriteHandle1.Count; ++i)
          this.Ble2WriteHandle1[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2WriteHandle1", reader.BaseStream);
      }
      try
      {
        this.Ble2Handle1ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle1ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2Handle1Value.Count; ++i)
          this.Ble2Handle1Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle1Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2WriteHandle2.Count; ++i)
          this.Ble2WriteHandle2[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2WriteHandle2", reader.BaseStream);
      }
      try
      {
        this.Ble2Handle2ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle2ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2Handle2Value.Count; ++i)
          this.Ble2Handle2Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle2Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2WriteHandle3.Count; ++i)
          this.Ble2WriteHandle3[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2WriteHandle3", reader.BaseStream);
      }
      try
      {
        this.Ble2Handle3ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle3ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2Handle3Value.Count; ++i)
          this.Ble2Handle3Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle3Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2WriteHandle4.Count; ++i)
          this.Ble2WriteHandle4[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2WriteHandle4", reader.BaseStream);
      }
      try
      {
        this.Ble2Handle4ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle4ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2Handle4Value.Count; ++i)
          this.Ble2Handle4Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle4Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2WriteHandle5.Count; ++i)
          this.Ble2WriteHandle5[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2WriteHandle5", reader.BaseStream);
      }
      try
      {
        this.Ble2Handle5ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle5ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble2Handle5Value.Count; ++i)
          this.Ble2Handle5Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble2Handle5Value", reader.BaseStream);
      }
      // Third group begins, at offset 605 of the specific part.
      try
      {
        this.Ble3Id = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Id", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3Read.Count; ++i)
          this.Ble3Read[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Read", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3WriteHandle1.Count; ++i)
          this.Ble3WriteHandle1[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3WriteHandle1", reader.BaseStream);
      }
      try
      {
        this.Ble3Handle1ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle1ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3Handle1Value.Count; ++i)
          this.Ble3Handle1Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle1Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3WriteHandle2.Count; ++i)
          this.Ble3WriteHandle2[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3WriteHandle2", reader.BaseStream);
      }
      try
      {
        this.Ble3Handle2ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle2ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3Handle2Value.Count; ++i)
          this.Ble3Handle2Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle2Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3WriteHandle3.Count; ++i)
          this.Ble3WriteHandle3[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3WriteHandle3", reader.BaseStream);
      }
      try
      {
        this.Ble3Handle3ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle3ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3Handle3Value.Count; ++i)
          this.Ble3Handle3Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle3Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3WriteHandle4.Count; ++i)
          this.Ble3WriteHandle4[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3WriteHandle4", reader.BaseStream);
      }
      try
      {
        this.Ble3Handle4ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle4ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3Handle4Value.Count; ++i)
          this.Ble3Handle4Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle4Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3WriteHandle5.Count; ++i)
          this.Ble3WriteHandle5[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3WriteHandle5", reader.BaseStream);
      }
      try
      {
        this.Ble3Handle5ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle5ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble3Handle5Value.Count; ++i)
          this.Ble3Handle5Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble3Handle5Value", reader.BaseStream);
      }
      // Fourth group begins, at offset 907 of the specific part.
      try
      {
        this.Ble4Id = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Id", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4Read.Count; ++i)
          this.Ble4Read[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Read", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4WriteHandle1.Count; ++i)
          this.Ble4WriteHandle1[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4WriteHandle1", reader.BaseStream);
      }
      try
      {
        this.Ble4Handle1ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle1ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4Handle1Value.Count; ++i)
          this.Ble4Handle1Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle1Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4WriteHandle2.Count; ++i)
          this.Ble4WriteHandle2[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4WriteHandle2", reader.BaseStream);
      }
      try
      {
        this.Ble4Handle2ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle2ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4Handle2Value.Count; ++i)
          this.Ble4Handle2Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle2Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4WriteHandle3.Count; ++i)
          this.Ble4WriteHandle3[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4WriteHandle3", reader.BaseStream);
      }
      try
      {
        this.Ble4Handle3ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle3ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4Handle3Value.Count; ++i)
          this.Ble4Handle3Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle3Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4WriteHandle4.Count; ++i)
          this.Ble4WriteHandle4[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4WriteHandle4", reader.BaseStream);
      }
      try
      {
        this.Ble4Handle4ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle4ValueLen", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4Handle4Value.Count; ++i)
          this.Ble4Handle4Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle4Value", reader.BaseStream);
      }
      try
      {
        for (int i = 0; i < this.Ble4WriteHandle5.Count; ++i)
          this.Ble4WriteHandle5[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4WriteHandle5", reader.BaseStream);
      }
      try
      {
        this.Ble4Handle5ValueLen = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle5ValueLen", reader.BaseStream);
      }
      try
      {
        // Last read. It ends at offset 1208 when every earlier list held its full count.
        for (int i = 0; i < this.Ble4Handle5Value.Count; ++i)
          this.Ble4Handle5Value[i] = reader.ReadByte();
      }
      catch (Exception ex)
      {
        unpacker.HandleException(ex, "Ble4Handle5Value", reader.BaseStream);
      }
      // With no failures no HandleException call was made, so the result reflects an unbroken
      // read.
      return unpacker.Result;
    }

    /// <summary>
    /// Untyped form of CloneSpecific. Both paths build the copy the same way.
    /// </summary>
    public override object Clone()
    {
      return this.CloneSpecific();
    }
  }

  /// <summary>
  /// Exposes Ble2WriteHandle1 to the framework under its property name. The display label matches
  /// the one WriteDescription prints.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    /// <summary>
    /// Passes the property name first and the display label second. Both must stay in step with the
    /// property and with WriteDescription.
    /// </summary>
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle1FieldDescriptor() : base("Ble2WriteHandle1", "Ble2 Write Handle1", "") { }

    /// <summary>
    /// Only list descriptors override this. Byte descriptors have no list info.
    /// </summary>
    public override IListFieldInfo GetListInfo()
    {
      // Minimum and maximum are both 16, the same fixed length the constructor gives the list and
      // GetSpecificByteLength counts.
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    /// <summary>
    /// Returns the live list, so entries changed through it change the message directly and raise
    /// no PropertyChanged.
    /// </summary>
    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2WriteHandle1;
    }

    /// <summary>
    /// Goes through the property setter, so null throws ArgumentNullException and a new list
    /// reference raises PropertyChanged. The setter does not check the length.
    /// </summary>
    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle1 = value;
    }
  }

  /// <summary>
  /// Byte field descriptor. It has no list info, and SetValue goes through the setter, which raises
  /// PropertyChanged only on a change.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle1ValueLenFieldDescriptor() : base("Ble2Handle1ValueLen", "Ble2 Handle1 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle1ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      // Stores the byte as given. It does not resize or check Ble2Handle1Value.
      parent.Ble2Handle1ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2Handle1Value. It is sized independently of Ble2Handle1ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle1ValueFieldDescriptor() : base("Ble2Handle1Value", "Ble2 Handle1 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      // Minimum and maximum are both 40, matching the constructor bounds and the 40 counted per
      // Value in GetSpecificByteLength.
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle1Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle1Value = value;
    }
  }

  /// <summary>
  /// List descriptor for the second write handle of group two, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle2FieldDescriptor() : base("Ble2WriteHandle2", "Ble2 Write Handle2", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2WriteHandle2;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle2 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble2Handle2ValueLen. It does not affect how many Value bytes are packed.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle2ValueLenFieldDescriptor() : base("Ble2Handle2ValueLen", "Ble2 Handle2 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle2ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble2Handle2ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2Handle2Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle2ValueFieldDescriptor() : base("Ble2Handle2Value", "Ble2 Handle2 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle2Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle2Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2WriteHandle3, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle3FieldDescriptor() : base("Ble2WriteHandle3", "Ble2 Write Handle3", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2WriteHandle3;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle3 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble2Handle3ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle3ValueLenFieldDescriptor() : base("Ble2Handle3ValueLen", "Ble2 Handle3 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle3ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble2Handle3ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2Handle3Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle3ValueFieldDescriptor() : base("Ble2Handle3Value", "Ble2 Handle3 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle3Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle3Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2WriteHandle4, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle4FieldDescriptor() : base("Ble2WriteHandle4", "Ble2 Write Handle4", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2WriteHandle4;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle4 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble2Handle4ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle4ValueLenFieldDescriptor() : base("Ble2Handle4ValueLen", "Ble2 Handle4 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle4ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble2Handle4ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2Handle4Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle4ValueFieldDescriptor() : base("Ble2Handle4Value", "Ble2 Handle4 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle4Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle4Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2WriteHandle5, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2WriteHandle5FieldDescriptor() : base("Ble2WriteHandle5", "Ble2 Write Handle5", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2WriteHandle5;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2WriteHandle5 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble2Handle5ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle5ValueLenFieldDescriptor() : base("Ble2Handle5ValueLen", "Ble2 Handle5 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle5ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble2Handle5ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble2Handle5Value, fixed at 40 entries. This is the last field of group
  /// two.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble2Handle5ValueFieldDescriptor() : base("Ble2Handle5Value", "Ble2 Handle5 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble2Handle5Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble2Handle5Value = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble3Id, the first byte of group three at offset 605.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3IdFieldDescriptor() : base("Ble3Id", "Ble3 Id", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Id;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble3Id = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3Read, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ReadFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3ReadFieldDescriptor() : base("Ble3Read", "Ble3 Read", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Read;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Read = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3WriteHandle1, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle1FieldDescriptor() : base("Ble3WriteHandle1", "Ble3 Write Handle1", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3WriteHandle1;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle1 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble3Handle1ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle1ValueLenFieldDescriptor() : base("Ble3Handle1ValueLen", "Ble3 Handle1 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle1ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble3Handle1ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3Handle1Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle1ValueFieldDescriptor() : base("Ble3Handle1Value", "Ble3 Handle1 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle1Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle1Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3WriteHandle2, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle2FieldDescriptor() : base("Ble3WriteHandle2", "Ble3 Write Handle2", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3WriteHandle2;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle2 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble3Handle2ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle2ValueLenFieldDescriptor() : base("Ble3Handle2ValueLen", "Ble3 Handle2 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle2ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble3Handle2ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3Handle2Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle2ValueFieldDescriptor() : base("Ble3Handle2Value", "Ble3 Handle2 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle2Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle2Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3WriteHandle3, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle3FieldDescriptor() : base("Ble3WriteHandle3", "Ble3 Write Handle3", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3WriteHandle3;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle3 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble3Handle3ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle3ValueLenFieldDescriptor() : base("Ble3Handle3ValueLen", "Ble3 Handle3 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle3ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble3Handle3ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3Handle3Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle3ValueFieldDescriptor() : base("Ble3Handle3Value", "Ble3 Handle3 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle3Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle3Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3WriteHandle4, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle4FieldDescriptor() : base("Ble3WriteHandle4", "Ble3 Write Handle4", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3WriteHandle4;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle4 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble3Handle4ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle4ValueLenFieldDescriptor() : base("Ble3Handle4ValueLen", "Ble3 Handle4 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle4ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble3Handle4ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3Handle4Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle4ValueFieldDescriptor() : base("Ble3Handle4Value", "Ble3 Handle4 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle4Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle4Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3WriteHandle5, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3WriteHandle5FieldDescriptor() : base("Ble3WriteHandle5", "Ble3 Write Handle5", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3WriteHandle5;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3WriteHandle5 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble3Handle5ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle5ValueLenFieldDescriptor() : base("Ble3Handle5ValueLen", "Ble3 Handle5 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle5ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble3Handle5ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble3Handle5Value, fixed at 40 entries. This is the last field of group
  /// three.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble3Handle5ValueFieldDescriptor() : base("Ble3Handle5Value", "Ble3 Handle5 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble3Handle5Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble3Handle5Value = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble4Id, the first byte of group four at offset 907.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4IdFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4IdFieldDescriptor() : base("Ble4Id", "Ble4 Id", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Id;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble4Id = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4Read, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ReadFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4ReadFieldDescriptor() : base("Ble4Read", "Ble4 Read", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Read;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Read = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4WriteHandle1, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle1FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle1FieldDescriptor() : base("Ble4WriteHandle1", "Ble4 Write Handle1", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4WriteHandle1;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle1 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble4Handle1ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle1ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle1ValueLenFieldDescriptor() : base("Ble4Handle1ValueLen", "Ble4 Handle1 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle1ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble4Handle1ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4Handle1Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle1ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle1ValueFieldDescriptor() : base("Ble4Handle1Value", "Ble4 Handle1 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle1Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle1Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4WriteHandle2, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle2FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle2FieldDescriptor() : base("Ble4WriteHandle2", "Ble4 Write Handle2", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4WriteHandle2;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle2 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble4Handle2ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle2ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle2ValueLenFieldDescriptor() : base("Ble4Handle2ValueLen", "Ble4 Handle2 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle2ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble4Handle2ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4Handle2Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle2ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle2ValueFieldDescriptor() : base("Ble4Handle2Value", "Ble4 Handle2 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle2Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle2Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4WriteHandle3, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle3FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle3FieldDescriptor() : base("Ble4WriteHandle3", "Ble4 Write Handle3", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4WriteHandle3;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle3 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble4Handle3ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle3ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle3ValueLenFieldDescriptor() : base("Ble4Handle3ValueLen", "Ble4 Handle3 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle3ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble4Handle3ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4Handle3Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle3ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle3ValueFieldDescriptor() : base("Ble4Handle3Value", "Ble4 Handle3 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle3Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle3Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4WriteHandle4, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle4FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle4FieldDescriptor() : base("Ble4WriteHandle4", "Ble4 Write Handle4", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4WriteHandle4;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle4 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble4Handle4ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle4ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle4ValueLenFieldDescriptor() : base("Ble4Handle4ValueLen", "Ble4 Handle4 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle4ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble4Handle4ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4Handle4Value, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle4ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle4ValueFieldDescriptor() : base("Ble4Handle4Value", "Ble4 Handle4 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle4Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle4Value = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4WriteHandle5, fixed at 16 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle5FieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4WriteHandle5FieldDescriptor() : base("Ble4WriteHandle5", "Ble4 Write Handle5", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(16, 16, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4WriteHandle5;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4WriteHandle5 = value;
    }
  }

  /// <summary>
  /// Byte descriptor for Ble4Handle5ValueLen.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle5ValueLenFieldDescriptor : FieldDescriptor<byte, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle5ValueLenFieldDescriptor() : base("Ble4Handle5ValueLen", "Ble4 Handle5 Value Len", "") { }

    public override byte GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle5ValueLen;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, byte value)
    {
      parent.Ble4Handle5ValueLen = value;
    }
  }

  /// <summary>
  /// List descriptor for Ble4Handle5Value, the last field on the wire, fixed at 40 entries.
  /// </summary>
  internal class BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle5ValueFieldDescriptor : FieldDescriptor<IList<byte>, BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle>
  {
    public BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle_Ble4Handle5ValueFieldDescriptor() : base("Ble4Handle5Value", "Ble4 Handle5 Value", "") { }

    public override IListFieldInfo GetListInfo()
    {
      return new ListFieldInfo<byte>(40, 40, null, null);
    }

    public override IList<byte> GetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent)
    {
      return parent.Ble4Handle5Value;
    }

    public override void SetValue(BluetoothLowEnergyManagementResponseLeafAttributeGetBleHandle parent, IList<byte> value)
    {
      parent.Ble4Handle5Value = value;
    }
  }
}
