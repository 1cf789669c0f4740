/*
 * Models one request payload as four identical groups of fixed-size byte fields and converts it to
 * and from bytes. Each group is an id byte, a 16-byte read list and five entries of a 16-byte
 * write-handle list, a length byte and a 40-byte value list. Pack writes these fields after
 * base.Pack in declaration order, UnpackClassifiedFields reads them back in the same order into
 * the existing lists, and GetSpecificByteLength reports the 1208 bytes that order produces. The
 * property setters enforce the list sizes and raise PropertyChanged, Equals compares every field,
 * CloneSpecific rebuilds an instance through the setters, and the Leaf classifier is fixed at
 * SetBleHandle.
 */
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
    /// Adds the SetBleHandle classifier and its 68 typed fields to the shared leaf-attribute base:
    /// 17 per group (id, read list, then five write/length/value triples) times four groups.
    /// IEquatable supplies a typed Equals, and IHasByteLength is met by an explicit member that
    /// forwards to the inherited byte-length logic.
    /// </summary>
    public class BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle : BluetoothLowEnergyManagementRequestLeafAttribute, IEquatable<BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle>, IHasByteLength
    {
        /// <summary>
        /// Builds a zero-valued instance. Every id and length byte starts at Byte.MinValue, which
        /// is 0, and each list is a new BoundedList&lt;Byte&gt; that gets the same number, 16 or
        /// 40, for both size arguments. The backing fields are assigned directly, so no setter
        /// count check runs and no PropertyChanged is raised here. The classifier is fixed as the
        /// last step.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle()
        {
            // Zero is also the value the Byte setters compare against later, so assigning 0
            // through Ble1Id afterwards raises no change event.
            ble1Id = Byte.MinValue;
            // Read lists use 16 for both bound arguments, which matches the count of 16 that the
            // Ble1Read setter demands.
            ble1Read = new BoundedList<Byte>(typeof(Byte), 16, 16);
            // Every WriteHandle list uses 16 and every HandleNValue list uses 40. A change to any
            // of these sizes must be matched in the setter checks and in the 1208 returned by
            // GetSpecificByteLength, or packed sizes and reported sizes drift apart.
            ble1WriteHandle1 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            // The length byte is an independent field. No code here derives it from the value list
            // or checks it against that list.
            ble1Handle1ValueLen = Byte.MinValue;
            // This 40-entry list stays at 40 entries whatever Ble1Handle1ValueLen holds, because
            // Pack, UnpackClassifiedFields and Equals all work on the list's full count rather
            // than on the length byte.
            ble1Handle1Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble1WriteHandle2 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble1Handle2ValueLen = Byte.MinValue;
            ble1Handle2Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble1WriteHandle3 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble1Handle3ValueLen = Byte.MinValue;
            ble1Handle3Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble1WriteHandle4 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble1Handle4ValueLen = Byte.MinValue;
            ble1Handle4Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble1WriteHandle5 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble1Handle5ValueLen = Byte.MinValue;
            ble1Handle5Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            // The second group repeats the first group's layout exactly. In the packed data it
            // starts 302 bytes after group 1: 1 id byte, 16 read bytes and five entries of 16 + 1
            // + 40 = 57 bytes.
            ble2Id = Byte.MinValue;
            ble2Read = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble2WriteHandle1 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble2Handle1ValueLen = Byte.MinValue;
            ble2Handle1Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble2WriteHandle2 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble2Handle2ValueLen = Byte.MinValue;
            ble2Handle2Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble2WriteHandle3 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble2Handle3ValueLen = Byte.MinValue;
            ble2Handle3Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble2WriteHandle4 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble2Handle4ValueLen = Byte.MinValue;
            ble2Handle4Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble2WriteHandle5 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble2Handle5ValueLen = Byte.MinValue;
            ble2Handle5Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            // The third group starts at byte 604 of this class's block, which is 2 × 302.
            ble3Id = Byte.MinValue;
            ble3Read = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble3WriteHandle1 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble3Handle1ValueLen = Byte.MinValue;
            ble3Handle1Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble3WriteHandle2 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble3Handle2ValueLen = Byte.MinValue;
            ble3Handle2Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble3WriteHandle3 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble3Handle3ValueLen = Byte.MinValue;
            ble3Handle3Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble3WriteHandle4 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble3Handle4ValueLen = Byte.MinValue;
            ble3Handle4Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble3WriteHandle5 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble3Handle5ValueLen = Byte.MinValue;
            ble3Handle5Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            // The fourth and last group starts at byte 906, which is 3 × 302, and ends at byte
            // 1207, the final byte of the 1208.
            ble4Id = Byte.MinValue;
            ble4Read = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble4WriteHandle1 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble4Handle1ValueLen = Byte.MinValue;
            ble4Handle1Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble4WriteHandle2 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble4Handle2ValueLen = Byte.MinValue;
            ble4Handle2Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble4WriteHandle3 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble4Handle3ValueLen = Byte.MinValue;
            ble4Handle3Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble4WriteHandle4 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble4Handle4ValueLen = Byte.MinValue;
            ble4Handle4Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            ble4WriteHandle5 = new BoundedList<Byte>(typeof(Byte), 16, 16);
            ble4Handle5ValueLen = Byte.MinValue;
            ble4Handle5Value = new BoundedList<Byte>(typeof(Byte), 40, 40);
            // Assigns through base.Leaf, which runs the base class setter and not the override
            // further down. The override's setter never stores a value, so this line is the only
            // place in the class where the classifier is actually set.
            base.Leaf = BluetoothLowEnergyManagementLeaf.SetBleHandle;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every list already exists at its fixed
        /// size before the supplied values are applied. The parameters follow the same
        /// group-by-group order that Pack writes.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle(Byte ble1Id, IEnumerable<Byte> ble1Read, IEnumerable<Byte> ble1WriteHandle1, Byte ble1Handle1ValueLen, IEnumerable<Byte> ble1Handle1Value, IEnumerable<Byte> ble1WriteHandle2, Byte ble1Handle2ValueLen, IEnumerable<Byte> ble1Handle2Value, IEnumerable<Byte> ble1WriteHandle3, Byte ble1Handle3ValueLen, IEnumerable<Byte> ble1Handle3Value, IEnumerable<Byte> ble1WriteHandle4, Byte ble1Handle4ValueLen, IEnumerable<Byte> ble1Handle4Value, IEnumerable<Byte> ble1WriteHandle5, Byte ble1Handle5ValueLen, IEnumerable<Byte> ble1Handle5Value, Byte ble2Id, IEnumerable<Byte> ble2Read, IEnumerable<Byte> ble2WriteHandle1, Byte ble2Handle1ValueLen, IEnumerable<Byte> ble2Handle1Value, IEnumerable<Byte> ble2WriteHandle2, Byte ble2Handle2ValueLen, IEnumerable<Byte> ble2Handle2Value, IEnumerable<Byte> ble2WriteHandle3, Byte ble2Handle3ValueLen, IEnumerable<Byte> ble2Handle3Value, IEnumerable<Byte> ble2WriteHandle4, Byte ble2Handle4ValueLen, IEnumerable<Byte> ble2Handle4Value, IEnumerable<Byte> ble2WriteHandle5, Byte ble2Handle5ValueLen, IEnumerable<Byte> ble2Handle5Value, Byte ble3Id, IEnumerable<Byte> ble3Read, IEnumerable<Byte> ble3WriteHandle1, Byte ble3Handle1ValueLen, IEnumerable<Byte> ble3Handle1Value, IEnumerable<Byte> ble3WriteHandle2, Byte ble3Handle2ValueLen, IEnumerable<Byte> ble3Handle2Value, IEnumerable<Byte> ble3WriteHandle3, Byte ble3Handle3ValueLen, IEnumerable<Byte> ble3Handle3Value, IEnumerable<Byte> ble3WriteHandle4, Byte ble3Handle4ValueLen, IEnumerable<Byte> ble3Handle4Value, IEnumerable<Byte> ble3WriteHandle5, Byte ble3Handle5ValueLen, IEnumerable<Byte> ble3Handle5Value, Byte ble4Id, IEnumerable<Byte> ble4Read, IEnumerable<Byte> ble4WriteHandle1, Byte ble4Handle1ValueLen, IEnumerable<Byte> ble4Handle1Value, IEnumerable<Byte> ble4WriteHandle2, Byte ble4Handle2ValueLen, IEnumerable<Byte> ble4Handle2Value, IEnumerable<Byte> ble4WriteHandle3, Byte ble4Handle3ValueLen, IEnumerable<Byte> ble4Handle3Value, IEnumerable<Byte> ble4WriteHandle4, Byte ble4Handle4ValueLen, IEnumerable<Byte> ble4Handle4Value, IEnumerable<Byte> ble4WriteHandle5, Byte ble4Handle5ValueLen, IEnumerable<Byte> ble4Handle5Value)
            : this()
        {
            // Byte arguments go through the property setters. Each nonzero argument therefore
            // raises PropertyChanged, while an argument of 0 equals the constructor default and
            // raises nothing.
            Ble1Id = ble1Id;
            // Lists are not replaced through their setters. Instead, the list returned by the
            // getter is passed with the argument to ListOps.SetEntries. Only the reference is
            // passed, so the field keeps the BoundedList built by this(), and the setter's null
            // and count checks do not run on the argument.
            ListOps.SetEntries(Ble1Read, ble1Read);
            ListOps.SetEntries(Ble1WriteHandle1, ble1WriteHandle1);
            // Length arguments are stored as given. A caller passing 10 here still supplies, and
            // later packs, a 40-entry value list for this entry.
            Ble1Handle1ValueLen = ble1Handle1ValueLen;
            ListOps.SetEntries(Ble1Handle1Value, ble1Handle1Value);
            ListOps.SetEntries(Ble1WriteHandle2, ble1WriteHandle2);
            Ble1Handle2ValueLen = ble1Handle2ValueLen;
            ListOps.SetEntries(Ble1Handle2Value, ble1Handle2Value);
            ListOps.SetEntries(Ble1WriteHandle3, ble1WriteHandle3);
            Ble1Handle3ValueLen = ble1Handle3ValueLen;
            ListOps.SetEntries(Ble1Handle3Value, ble1Handle3Value);
            ListOps.SetEntries(Ble1WriteHandle4, ble1WriteHandle4);
            Ble1Handle4ValueLen = ble1Handle4ValueLen;
            ListOps.SetEntries(Ble1Handle4Value, ble1Handle4Value);
            ListOps.SetEntries(Ble1WriteHandle5, ble1WriteHandle5);
            Ble1Handle5ValueLen = ble1Handle5ValueLen;
            ListOps.SetEntries(Ble1Handle5Value, ble1Handle5Value);
            // Group 2 arguments are applied only after all of group 1, in the same order: id,
            // read, then five write/length/value triples.
            Ble2Id = ble2Id;
            ListOps.SetEntries(Ble2Read, ble2Read);
            ListOps.SetEntries(Ble2WriteHandle1, ble2WriteHandle1);
            Ble2Handle1ValueLen = ble2Handle1ValueLen;
            ListOps.SetEntries(Ble2Handle1Value, ble2Handle1Value);
            ListOps.SetEntries(Ble2WriteHandle2, ble2WriteHandle2);
            Ble2Handle2ValueLen = ble2Handle2ValueLen;
            ListOps.SetEntries(Ble2Handle2Value, ble2Handle2Value);
            ListOps.SetEntries(Ble2WriteHandle3, ble2WriteHandle3);
            Ble2Handle3ValueLen = ble2Handle3ValueLen;
            ListOps.SetEntries(Ble2Handle3Value, ble2Handle3Value);
            ListOps.SetEntries(Ble2WriteHandle4, ble2WriteHandle4);
            Ble2Handle4ValueLen = ble2Handle4ValueLen;
            ListOps.SetEntries(Ble2Handle4Value, ble2Handle4Value);
            ListOps.SetEntries(Ble2WriteHandle5, ble2WriteHandle5);
            Ble2Handle5ValueLen = ble2Handle5ValueLen;
            ListOps.SetEntries(Ble2Handle5Value, ble2Handle5Value);
            // Group 3 follows the same pattern, with the same SetEntries path for lists and the
            // same setter path for bytes.
            Ble3Id = ble3Id;
            ListOps.SetEntries(Ble3Read, ble3Read);
            ListOps.SetEntries(Ble3WriteHandle1, ble3WriteHandle1);
            Ble3Handle1ValueLen = ble3Handle1ValueLen;
            ListOps.SetEntries(Ble3Handle1Value, ble3Handle1Value);
            ListOps.SetEntries(Ble3WriteHandle2, ble3WriteHandle2);
            Ble3Handle2ValueLen = ble3Handle2ValueLen;
            ListOps.SetEntries(Ble3Handle2Value, ble3Handle2Value);
            ListOps.SetEntries(Ble3WriteHandle3, ble3WriteHandle3);
            Ble3Handle3ValueLen = ble3Handle3ValueLen;
            ListOps.SetEntries(Ble3Handle3Value, ble3Handle3Value);
            ListOps.SetEntries(Ble3WriteHandle4, ble3WriteHandle4);
            Ble3Handle4ValueLen = ble3Handle4ValueLen;
            ListOps.SetEntries(Ble3Handle4Value, ble3Handle4Value);
            ListOps.SetEntries(Ble3WriteHandle5, ble3WriteHandle5);
            Ble3Handle5ValueLen = ble3Handle5ValueLen;
            ListOps.SetEntries(Ble3Handle5Value, ble3Handle5Value);
            // Group 4 is applied last, which mirrors its position at the end of the packed layout.
            Ble4Id = ble4Id;
            ListOps.SetEntries(Ble4Read, ble4Read);
            ListOps.SetEntries(Ble4WriteHandle1, ble4WriteHandle1);
            Ble4Handle1ValueLen = ble4Handle1ValueLen;
            ListOps.SetEntries(Ble4Handle1Value, ble4Handle1Value);
            ListOps.SetEntries(Ble4WriteHandle2, ble4WriteHandle2);
            Ble4Handle2ValueLen = ble4Handle2ValueLen;
            ListOps.SetEntries(Ble4Handle2Value, ble4Handle2Value);
            ListOps.SetEntries(Ble4WriteHandle3, ble4WriteHandle3);
            Ble4Handle3ValueLen = ble4Handle3ValueLen;
            ListOps.SetEntries(Ble4Handle3Value, ble4Handle3Value);
            ListOps.SetEntries(Ble4WriteHandle4, ble4WriteHandle4);
            Ble4Handle4ValueLen = ble4Handle4ValueLen;
            ListOps.SetEntries(Ble4Handle4Value, ble4Handle4Value);
            ListOps.SetEntries(Ble4WriteHandle5, ble4WriteHandle5);
            Ble4Handle5ValueLen = ble4Handle5ValueLen;
            ListOps.SetEntries(Ble4Handle5Value, ble4Handle5Value);
        }
        #region Fields
        /// <summary>
        /// Backing fields are declared in packed order. Each group has one id byte and a 16-byte
        /// read list, followed by five sets of a 16-byte write-handle list, a length byte and a
        /// 40-byte value list, for 302 bytes per group.
        /// </summary>
        private Byte ble1Id;
        /// <summary>
        /// Typed as IList&lt;Byte&gt;, so the setter accepts any list implementation with the right
        /// count. The constructor places a BoundedList here.
        /// </summary>
        private IList<Byte> ble1Read;

        private IList<Byte> ble1WriteHandle1;
        /// <summary>
        /// The length bytes have no range check, so any value from 0 to 255 can be stored even
        /// though the paired value list holds 40 entries.
        /// </summary>
        private Byte ble1Handle1ValueLen;

        private IList<Byte> ble1Handle1Value;
        private IList<Byte> ble1WriteHandle2;

        private Byte ble1Handle2ValueLen;
        private IList<Byte> ble1Handle2Value;

        private IList<Byte> ble1WriteHandle3;
        private Byte ble1Handle3ValueLen;

        private IList<Byte> ble1Handle3Value;
        private IList<Byte> ble1WriteHandle4;

        private Byte ble1Handle4ValueLen;
        private IList<Byte> ble1Handle4Value;

        private IList<Byte> ble1WriteHandle5;
        private Byte ble1Handle5ValueLen;

        private IList<Byte> ble1Handle5Value;
        /// <summary>
        /// Group 2 fields start here. Their packed offsets equal group 1's offsets plus 302.
        /// </summary>
        private Byte ble2Id;
        private IList<Byte> ble2Read;

        private IList<Byte> ble2WriteHandle1;
        private Byte ble2Handle1ValueLen;

        private IList<Byte> ble2Handle1Value;
        private IList<Byte> ble2WriteHandle2;

        private Byte ble2Handle2ValueLen;
        private IList<Byte> ble2Handle2Value;

        private IList<Byte> ble2WriteHandle3;
        private Byte ble2Handle3ValueLen;

        private IList<Byte> ble2Handle3Value;
        private IList<Byte> ble2WriteHandle4;

        private Byte ble2Handle4ValueLen;
        private IList<Byte> ble2Handle4Value;

        private IList<Byte> ble2WriteHandle5;
        private Byte ble2Handle5ValueLen;

        private IList<Byte> ble2Handle5Value;
        /// <summary>
        /// Group 3 fields start here, at packed offsets equal to group 1's offsets plus 604.
        /// </summary>
        private Byte ble3Id;
        private IList<Byte> ble3Read;

        private IList<Byte> ble3WriteHandle1;
        private Byte ble3Handle1ValueLen;

        private IList<Byte> ble3Handle1Value;
        private IList<Byte> ble3WriteHandle2;

        private Byte ble3Handle2ValueLen;
        private IList<Byte> ble3Handle2Value;

        private IList<Byte> ble3WriteHandle3;
        private Byte ble3Handle3ValueLen;

        private IList<Byte> ble3Handle3Value;
        private IList<Byte> ble3WriteHandle4;

        private Byte ble3Handle4ValueLen;
        private IList<Byte> ble3Handle4Value;

        private IList<Byte> ble3WriteHandle5;
        private Byte ble3Handle5ValueLen;

        private IList<Byte> ble3Handle5Value;
        /// <summary>
        /// Group 4 fields start here, at packed offsets equal to group 1's offsets plus 906.
        /// </summary>
        private Byte ble4Id;
        private IList<Byte> ble4Read;

        private IList<Byte> ble4WriteHandle1;
        private Byte ble4Handle1ValueLen;

        private IList<Byte> ble4Handle1Value;
        private IList<Byte> ble4WriteHandle2;

        private Byte ble4Handle2ValueLen;
        private IList<Byte> ble4Handle2Value;

        private IList<Byte> ble4WriteHandle3;
        private Byte ble4Handle3ValueLen;

        private IList<Byte> ble4Handle3Value;
        private IList<Byte> ble4WriteHandle4;

        private Byte ble4Handle4ValueLen;
        private IList<Byte> ble4Handle4Value;

        private IList<Byte> ble4WriteHandle5;
        private Byte ble4Handle5ValueLen;
        private IList<Byte> ble4Handle5Value;

        #endregion

        #region Properties
        /// <summary>
        /// Holds the first group's id byte, packed at offset 0 of this class's block (offsets count
        /// from the first byte written after base.Pack, with every list at its required count). Any
        /// byte from 0 to 255 is accepted.
        /// </summary>
        public Byte Ble1Id
        {
            get
            {
                return ble1Id;
            }
            set
            {
                Byte oldValue = ble1Id;
                Byte newValue = value;
                // Object.Equals compares the boxed values, so assigning the current value, for
                // example when UnpackClassifiedFields reads the same id again, neither stores
                // anything nor raises PropertyChanged.
                if (!Object.Equals(newValue, oldValue))
                {
                    ble1Id = value;
                    // The event name is the property name as a literal string. Renaming the
                    // property without changing this string would leave listeners watching the old
                    // name.
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Id"));
                }
            }
        }
        /// <summary>
        /// Read list for group 1, packed at offsets 1–16. The getter hands out the live list, so a
        /// caller that changes its elements changes what Pack writes, without any PropertyChanged
        /// event.
        /// </summary>
        public IList<Byte> Ble1Read
        {
            get
            {
                return ble1Read;
            }
            set
            {
                // Assigning the list the property already holds returns here, before any
                // validation or event. Re-setting the same reference is therefore a no-op even if
                // that list's count has since changed.
                if (!ReferenceEquals(value, ble1Read))
                {
                    IList<Byte> oldValue = ble1Read;
                    IList<Byte> newValue = value;
                    // A null list is rejected before the field changes, which keeps the getters,
                    // Pack, Equals and UnpackClassifiedFields free of null lists coming through
                    // this setter.
                    if (newValue == null) throw new ArgumentNullException();
                    // The count must be exactly 16. A 15- or 17-entry list throws and leaves the
                    // previous list in place, so the packed size of this field stays at 16 bytes.
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble1Read = value;
                    // Raised only after a validated replacement. Element changes made through the
                    // getter or by UnpackClassifiedFields never reach this line.
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Read"));
                }
            }
        }
        /// <summary>
        /// First write-handle list of group 1, at offsets 17–32. It heads the first 57-byte handle
        /// entry (16 + 1 + 40). It follows the same setter rules as Ble1Read: exactly 16 entries,
        /// null rejected, same reference ignored.
        /// </summary>
        public IList<Byte> Ble1WriteHandle1
        {
            get
            {
                return ble1WriteHandle1;
            }
            set
            {
                if (!ReferenceEquals(value, ble1WriteHandle1))
                {
                    IList<Byte> oldValue = ble1WriteHandle1;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble1WriteHandle1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle1"));
                }
            }
        }
        /// <summary>
        /// Length byte of handle entry 1, at offset 33, between its write-handle list and its value
        /// list. Pack writes it as stored and then writes every value entry, so a length of 5 still
        /// produces 40 value bytes.
        /// </summary>
        public Byte Ble1Handle1ValueLen
        {
            get
            {
                return ble1Handle1ValueLen;
            }
            set
            {
                Byte oldValue = ble1Handle1ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble1Handle1ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle1ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of handle entry 1, at offsets 34–73. The setter demands exactly 40 entries,
        /// matching the constructor's bound, so shorter content has to be brought to 40 entries
        /// before it is assigned.
        /// </summary>
        public IList<Byte> Ble1Handle1Value
        {
            get
            {
                return ble1Handle1Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble1Handle1Value))
                {
                    IList<Byte> oldValue = ble1Handle1Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble1Handle1Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle1Value"));
                }
            }
        }
        /// <summary>
        /// Starts handle entry 2 at offset 74, which is 17 + 57. Each handle entry begins 57 bytes
        /// after the previous one.
        /// </summary>
        public IList<Byte> Ble1WriteHandle2
        {
            get
            {
                return ble1WriteHandle2;
            }
            set
            {
                if (!ReferenceEquals(value, ble1WriteHandle2))
                {
                    IList<Byte> oldValue = ble1WriteHandle2;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble1WriteHandle2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle2"));
                }
            }
        }
        /// <summary>
        /// Length byte of handle entry 2, at offset 90: the entry start 74 plus the 16 write-handle
        /// bytes.
        /// </summary>
        public Byte Ble1Handle2ValueLen
        {
            get
            {
                return ble1Handle2ValueLen;
            }
            set
            {
                Byte oldValue = ble1Handle2ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble1Handle2ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle2ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of handle entry 2, at offsets 91–130, 40 entries. UnpackClassifiedFields
        /// writes into it by index instead of calling this setter, so a list assigned here keeps
        /// receiving decoded bytes.
        /// </summary>
        public IList<Byte> Ble1Handle2Value
        {
            get
            {
                return ble1Handle2Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble1Handle2Value))
                {
                    IList<Byte> oldValue = ble1Handle2Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble1Handle2Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle2Value"));
                }
            }
        }
        /// <summary>
        /// Handle entry 3 starts at offset 131, which is 17 + 2 × 57. The list occupies 131–146.
        /// </summary>
        public IList<Byte> Ble1WriteHandle3
        {
            get
            {
                return ble1WriteHandle3;
            }
            set
            {
                if (!ReferenceEquals(value, ble1WriteHandle3))
                {
                    IList<Byte> oldValue = ble1WriteHandle3;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble1WriteHandle3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle3"));
                }
            }
        }
        /// <summary>
        /// Length byte of handle entry 3, at offset 147. Equals compares it as a plain byte,
        /// independently of the value list beside it.
        /// </summary>
        public Byte Ble1Handle3ValueLen
        {
            get
            {
                return ble1Handle3ValueLen;
            }
            set
            {
                Byte oldValue = ble1Handle3ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble1Handle3ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle3ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of handle entry 3, at offsets 148–187. All 40 entries take part in Equals,
        /// not just the first ValueLen of them.
        /// </summary>
        public IList<Byte> Ble1Handle3Value
        {
            get
            {
                return ble1Handle3Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble1Handle3Value))
                {
                    IList<Byte> oldValue = ble1Handle3Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble1Handle3Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle3Value"));
                }
            }
        }
        /// <summary>
        /// Handle entry 4 starts at offset 188, which is 17 + 3 × 57, and this list fills 188–203.
        /// </summary>
        public IList<Byte> Ble1WriteHandle4
        {
            get
            {
                return ble1WriteHandle4;
            }
            set
            {
                if (!ReferenceEquals(value, ble1WriteHandle4))
                {
                    IList<Byte> oldValue = ble1WriteHandle4;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble1WriteHandle4 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle4"));
                }
            }
        }
        /// <summary>
        /// Length byte of handle entry 4, at offset 204. Like every length byte here, it is copied
        /// by value in CloneSpecific.
        /// </summary>
        public Byte Ble1Handle4ValueLen
        {
            get
            {
                return ble1Handle4ValueLen;
            }
            set
            {
                Byte oldValue = ble1Handle4ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble1Handle4ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle4ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of handle entry 4, at offsets 205–244. CloneSpecific assigns a ListOps.Clone
        /// result through this setter, so that result must also hold exactly 40 entries.
        /// </summary>
        public IList<Byte> Ble1Handle4Value
        {
            get
            {
                return ble1Handle4Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble1Handle4Value))
                {
                    IList<Byte> oldValue = ble1Handle4Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble1Handle4Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle4Value"));
                }
            }
        }
        /// <summary>
        /// Handle entry 5, the last in group 1, starts at offset 245, which is 17 + 4 × 57, and
        /// this list spans 245–260.
        /// </summary>
        public IList<Byte> Ble1WriteHandle5
        {
            get
            {
                return ble1WriteHandle5;
            }
            set
            {
                if (!ReferenceEquals(value, ble1WriteHandle5))
                {
                    IList<Byte> oldValue = ble1WriteHandle5;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble1WriteHandle5 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1WriteHandle5"));
                }
            }
        }
        /// <summary>
        /// Length byte of handle entry 5, at offset 261.
        /// </summary>
        public Byte Ble1Handle5ValueLen
        {
            get
            {
                return ble1Handle5ValueLen;
            }
            set
            {
                Byte oldValue = ble1Handle5ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble1Handle5ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle5ValueLen"));
                }
            }
        }
        /// <summary>
        /// Final field of group 1, at offsets 262–301. Together these are 302 bytes, the stride
        /// used to place every later group.
        /// </summary>
        public IList<Byte> Ble1Handle5Value
        {
            get
            {
                return ble1Handle5Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble1Handle5Value))
                {
                    IList<Byte> oldValue = ble1Handle5Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble1Handle5Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble1Handle5Value"));
                }
            }
        }
        /// <summary>
        /// Id byte of group 2, at offset 302. Its rules match Ble1Id: any byte is accepted, and
        /// PropertyChanged is raised only when the value actually changes.
        /// </summary>
        public Byte Ble2Id
        {
            get
            {
                return ble2Id;
            }
            set
            {
                Byte oldValue = ble2Id;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble2Id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Id"));
                }
            }
        }
        /// <summary>
        /// Read list of group 2, at offsets 303–318, fixed at 16 entries. Null is rejected, and
        /// reassigning the same list does nothing.
        /// </summary>
        public IList<Byte> Ble2Read
        {
            get
            {
                return ble2Read;
            }
            set
            {
                if (!ReferenceEquals(value, ble2Read))
                {
                    IList<Byte> oldValue = ble2Read;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble2Read = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Read"));
                }
            }
        }
        /// <summary>
        /// Group 2's first write-handle list, at offsets 319–334, which is 302 + 17.
        /// </summary>
        public IList<Byte> Ble2WriteHandle1
        {
            get
            {
                return ble2WriteHandle1;
            }
            set
            {
                if (!ReferenceEquals(value, ble2WriteHandle1))
                {
                    IList<Byte> oldValue = ble2WriteHandle1;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble2WriteHandle1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle1"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 2 handle entry 1, at offset 335.
        /// </summary>
        public Byte Ble2Handle1ValueLen
        {
            get
            {
                return ble2Handle1ValueLen;
            }
            set
            {
                Byte oldValue = ble2Handle1ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble2Handle1ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle1ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 2 handle entry 1, at offsets 336–375, required to hold exactly 40
        /// entries.
        /// </summary>
        public IList<Byte> Ble2Handle1Value
        {
            get
            {
                return ble2Handle1Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble2Handle1Value))
                {
                    IList<Byte> oldValue = ble2Handle1Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble2Handle1Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle1Value"));
                }
            }
        }
        /// <summary>
        /// Group 2 handle entry 2 starts at 302 + 74 = 376. The list covers 376–391.
        /// </summary>
        public IList<Byte> Ble2WriteHandle2
        {
            get
            {
                return ble2WriteHandle2;
            }
            set
            {
                if (!ReferenceEquals(value, ble2WriteHandle2))
                {
                    IList<Byte> oldValue = ble2WriteHandle2;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble2WriteHandle2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle2"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 2 handle entry 2, at offset 392.
        /// </summary>
        public Byte Ble2Handle2ValueLen
        {
            get
            {
                return ble2Handle2ValueLen;
            }
            set
            {
                Byte oldValue = ble2Handle2ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble2Handle2ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle2ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 2 handle entry 2, at offsets 393–432. Replacing it raises
        /// PropertyChanged with this property's name; editing its entries does not.
        /// </summary>
        public IList<Byte> Ble2Handle2Value
        {
            get
            {
                return ble2Handle2Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble2Handle2Value))
                {
                    IList<Byte> oldValue = ble2Handle2Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble2Handle2Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle2Value"));
                }
            }
        }
        /// <summary>
        /// Group 2 handle entry 3 starts at offset 433, and this 16-entry list spans 433–448.
        /// </summary>
        public IList<Byte> Ble2WriteHandle3
        {
            get
            {
                return ble2WriteHandle3;
            }
            set
            {
                if (!ReferenceEquals(value, ble2WriteHandle3))
                {
                    IList<Byte> oldValue = ble2WriteHandle3;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble2WriteHandle3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle3"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 2 handle entry 3, at offset 449.
        /// </summary>
        public Byte Ble2Handle3ValueLen
        {
            get
            {
                return ble2Handle3ValueLen;
            }
            set
            {
                Byte oldValue = ble2Handle3ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble2Handle3ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle3ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 2 handle entry 3, at offsets 450–489. A wrong count throws
        /// ArgumentException, and the old list is kept.
        /// </summary>
        public IList<Byte> Ble2Handle3Value
        {
            get
            {
                return ble2Handle3Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble2Handle3Value))
                {
                    IList<Byte> oldValue = ble2Handle3Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble2Handle3Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle3Value"));
                }
            }
        }
        /// <summary>
        /// Group 2 handle entry 4 starts at offset 490, and this list covers 490–505.
        /// </summary>
        public IList<Byte> Ble2WriteHandle4
        {
            get
            {
                return ble2WriteHandle4;
            }
            set
            {
                if (!ReferenceEquals(value, ble2WriteHandle4))
                {
                    IList<Byte> oldValue = ble2WriteHandle4;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble2WriteHandle4 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle4"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 2 handle entry 4, at offset 506.
        /// </summary>
        public Byte Ble2Handle4ValueLen
        {
            get
            {
                return ble2Handle4ValueLen;
            }
            set
            {
                Byte oldValue = ble2Handle4ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble2Handle4ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle4ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 2 handle entry 4, at offsets 507–546.
        /// </summary>
        public IList<Byte> Ble2Handle4Value
        {
            get
            {
                return ble2Handle4Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble2Handle4Value))
                {
                    IList<Byte> oldValue = ble2Handle4Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble2Handle4Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle4Value"));
                }
            }
        }
        /// <summary>
        /// Group 2 handle entry 5 starts at offset 547, and this list covers 547–562.
        /// </summary>
        public IList<Byte> Ble2WriteHandle5
        {
            get
            {
                return ble2WriteHandle5;
            }
            set
            {
                if (!ReferenceEquals(value, ble2WriteHandle5))
                {
                    IList<Byte> oldValue = ble2WriteHandle5;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble2WriteHandle5 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2WriteHandle5"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 2 handle entry 5, at offset 563.
        /// </summary>
        public Byte Ble2Handle5ValueLen
        {
            get
            {
                return ble2Handle5ValueLen;
            }
            set
            {
                Byte oldValue = ble2Handle5ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble2Handle5ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle5ValueLen"));
                }
            }
        }
        /// <summary>
        /// Last field of group 2, at offsets 564–603. Group 3 begins right after, at 604.
        /// </summary>
        public IList<Byte> Ble2Handle5Value
        {
            get
            {
                return ble2Handle5Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble2Handle5Value))
                {
                    IList<Byte> oldValue = ble2Handle5Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble2Handle5Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble2Handle5Value"));
                }
            }
        }
        /// <summary>
        /// Id byte of group 3, at offset 604, which is 2 × 302. Like the other ids, it is read with
        /// a single ReadByte during unpacking.
        /// </summary>
        public Byte Ble3Id
        {
            get
            {
                return ble3Id;
            }
            set
            {
                Byte oldValue = ble3Id;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble3Id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Id"));
                }
            }
        }
        /// <summary>
        /// Read list of group 3, at offsets 605–620, exactly 16 entries.
        /// </summary>
        public IList<Byte> Ble3Read
        {
            get
            {
                return ble3Read;
            }
            set
            {
                if (!ReferenceEquals(value, ble3Read))
                {
                    IList<Byte> oldValue = ble3Read;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble3Read = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Read"));
                }
            }
        }
        /// <summary>
        /// Group 3's first write-handle list, at offsets 621–636.
        /// </summary>
        public IList<Byte> Ble3WriteHandle1
        {
            get
            {
                return ble3WriteHandle1;
            }
            set
            {
                if (!ReferenceEquals(value, ble3WriteHandle1))
                {
                    IList<Byte> oldValue = ble3WriteHandle1;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble3WriteHandle1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle1"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 3 handle entry 1, at offset 637.
        /// </summary>
        public Byte Ble3Handle1ValueLen
        {
            get
            {
                return ble3Handle1ValueLen;
            }
            set
            {
                Byte oldValue = ble3Handle1ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble3Handle1ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle1ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 3 handle entry 1, at offsets 638–677.
        /// </summary>
        public IList<Byte> Ble3Handle1Value
        {
            get
            {
                return ble3Handle1Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble3Handle1Value))
                {
                    IList<Byte> oldValue = ble3Handle1Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble3Handle1Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle1Value"));
                }
            }
        }
        /// <summary>
        /// Group 3 handle entry 2 starts at 604 + 74 = 678. The list covers 678–693.
        /// </summary>
        public IList<Byte> Ble3WriteHandle2
        {
            get
            {
                return ble3WriteHandle2;
            }
            set
            {
                if (!ReferenceEquals(value, ble3WriteHandle2))
                {
                    IList<Byte> oldValue = ble3WriteHandle2;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble3WriteHandle2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle2"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 3 handle entry 2, at offset 694.
        /// </summary>
        public Byte Ble3Handle2ValueLen
        {
            get
            {
                return ble3Handle2ValueLen;
            }
            set
            {
                Byte oldValue = ble3Handle2ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble3Handle2ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle2ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 3 handle entry 2, at offsets 695–734.
        /// </summary>
        public IList<Byte> Ble3Handle2Value
        {
            get
            {
                return ble3Handle2Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble3Handle2Value))
                {
                    IList<Byte> oldValue = ble3Handle2Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble3Handle2Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle2Value"));
                }
            }
        }
        /// <summary>
        /// Group 3 handle entry 3 starts at offset 735, and this list spans 735–750.
        /// </summary>
        public IList<Byte> Ble3WriteHandle3
        {
            get
            {
                return ble3WriteHandle3;
            }
            set
            {
                if (!ReferenceEquals(value, ble3WriteHandle3))
                {
                    IList<Byte> oldValue = ble3WriteHandle3;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble3WriteHandle3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle3"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 3 handle entry 3, at offset 751.
        /// </summary>
        public Byte Ble3Handle3ValueLen
        {
            get
            {
                return ble3Handle3ValueLen;
            }
            set
            {
                Byte oldValue = ble3Handle3ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble3Handle3ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle3ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 3 handle entry 3, at offsets 752–791.
        /// </summary>
        public IList<Byte> Ble3Handle3Value
        {
            get
            {
                return ble3Handle3Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble3Handle3Value))
                {
                    IList<Byte> oldValue = ble3Handle3Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble3Handle3Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle3Value"));
                }
            }
        }
        /// <summary>
        /// Group 3 handle entry 4 starts at offset 792, and this list covers 792–807.
        /// </summary>
        public IList<Byte> Ble3WriteHandle4
        {
            get
            {
                return ble3WriteHandle4;
            }
            set
            {
                if (!ReferenceEquals(value, ble3WriteHandle4))
                {
                    IList<Byte> oldValue = ble3WriteHandle4;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble3WriteHandle4 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle4"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 3 handle entry 4, at offset 808.
        /// </summary>
        public Byte Ble3Handle4ValueLen
        {
            get
            {
                return ble3Handle4ValueLen;
            }
            set
            {
                Byte oldValue = ble3Handle4ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble3Handle4ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle4ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 3 handle entry 4, at offsets 809–848.
        /// </summary>
        public IList<Byte> Ble3Handle4Value
        {
            get
            {
                return ble3Handle4Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble3Handle4Value))
                {
                    IList<Byte> oldValue = ble3Handle4Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble3Handle4Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle4Value"));
                }
            }
        }
        /// <summary>
        /// Group 3 handle entry 5 starts at offset 849, and this list covers 849–864.
        /// </summary>
        public IList<Byte> Ble3WriteHandle5
        {
            get
            {
                return ble3WriteHandle5;
            }
            set
            {
                if (!ReferenceEquals(value, ble3WriteHandle5))
                {
                    IList<Byte> oldValue = ble3WriteHandle5;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble3WriteHandle5 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3WriteHandle5"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 3 handle entry 5, at offset 865.
        /// </summary>
        public Byte Ble3Handle5ValueLen
        {
            get
            {
                return ble3Handle5ValueLen;
            }
            set
            {
                Byte oldValue = ble3Handle5ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble3Handle5ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle5ValueLen"));
                }
            }
        }
        /// <summary>
        /// Last field of group 3, at offsets 866–905. Group 4 starts at 906.
        /// </summary>
        public IList<Byte> Ble3Handle5Value
        {
            get
            {
                return ble3Handle5Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble3Handle5Value))
                {
                    IList<Byte> oldValue = ble3Handle5Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble3Handle5Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble3Handle5Value"));
                }
            }
        }
        /// <summary>
        /// Id byte of group 4, at offset 906, which is 3 × 302.
        /// </summary>
        public Byte Ble4Id
        {
            get
            {
                return ble4Id;
            }
            set
            {
                Byte oldValue = ble4Id;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble4Id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Id"));
                }
            }
        }
        /// <summary>
        /// Read list of group 4, at offsets 907–922, exactly 16 entries.
        /// </summary>
        public IList<Byte> Ble4Read
        {
            get
            {
                return ble4Read;
            }
            set
            {
                if (!ReferenceEquals(value, ble4Read))
                {
                    IList<Byte> oldValue = ble4Read;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble4Read = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Read"));
                }
            }
        }
        /// <summary>
        /// Group 4's first write-handle list, at offsets 923–938.
        /// </summary>
        public IList<Byte> Ble4WriteHandle1
        {
            get
            {
                return ble4WriteHandle1;
            }
            set
            {
                if (!ReferenceEquals(value, ble4WriteHandle1))
                {
                    IList<Byte> oldValue = ble4WriteHandle1;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble4WriteHandle1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle1"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 4 handle entry 1, at offset 939.
        /// </summary>
        public Byte Ble4Handle1ValueLen
        {
            get
            {
                return ble4Handle1ValueLen;
            }
            set
            {
                Byte oldValue = ble4Handle1ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble4Handle1ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle1ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 4 handle entry 1, at offsets 940–979.
        /// </summary>
        public IList<Byte> Ble4Handle1Value
        {
            get
            {
                return ble4Handle1Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble4Handle1Value))
                {
                    IList<Byte> oldValue = ble4Handle1Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble4Handle1Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle1Value"));
                }
            }
        }
        /// <summary>
        /// Group 4 handle entry 2 starts at 906 + 74 = 980. The list covers 980–995.
        /// </summary>
        public IList<Byte> Ble4WriteHandle2
        {
            get
            {
                return ble4WriteHandle2;
            }
            set
            {
                if (!ReferenceEquals(value, ble4WriteHandle2))
                {
                    IList<Byte> oldValue = ble4WriteHandle2;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble4WriteHandle2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle2"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 4 handle entry 2, at offset 996.
        /// </summary>
        public Byte Ble4Handle2ValueLen
        {
            get
            {
                return ble4Handle2ValueLen;
            }
            set
            {
                Byte oldValue = ble4Handle2ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble4Handle2ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle2ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 4 handle entry 2, at offsets 997–1036.
        /// </summary>
        public IList<Byte> Ble4Handle2Value
        {
            get
            {
                return ble4Handle2Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble4Handle2Value))
                {
                    IList<Byte> oldValue = ble4Handle2Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble4Handle2Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle2Value"));
                }
            }
        }
        /// <summary>
        /// Group 4 handle entry 3 starts at offset 1037, and this list spans 1037–1052.
        /// </summary>
        public IList<Byte> Ble4WriteHandle3
        {
            get
            {
                return ble4WriteHandle3;
            }
            set
            {
                if (!ReferenceEquals(value, ble4WriteHandle3))
                {
                    IList<Byte> oldValue = ble4WriteHandle3;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble4WriteHandle3 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle3"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 4 handle entry 3, at offset 1053.
        /// </summary>
        public Byte Ble4Handle3ValueLen
        {
            get
            {
                return ble4Handle3ValueLen;
            }
            set
            {
                Byte oldValue = ble4Handle3ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble4Handle3ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle3ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 4 handle entry 3, at offsets 1054–1093.
        /// </summary>
        public IList<Byte> Ble4Handle3Value
        {
            get
            {
                return ble4Handle3Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble4Handle3Value))
                {
                    IList<Byte> oldValue = ble4Handle3Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble4Handle3Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle3Value"));
                }
            }
        }
        /// <summary>
        /// Group 4 handle entry 4 starts at offset 1094, and this list covers 1094–1109.
        /// </summary>
        public IList<Byte> Ble4WriteHandle4
        {
            get
            {
                return ble4WriteHandle4;
            }
            set
            {
                if (!ReferenceEquals(value, ble4WriteHandle4))
                {
                    IList<Byte> oldValue = ble4WriteHandle4;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble4WriteHandle4 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle4"));
                }
            }
        }
        /// <summary>
        /// Length byte of group 4 handle entry 4, at offset 1110.
        /// </summary>
        public Byte Ble4Handle4ValueLen
        {
            get
            {
                return ble4Handle4ValueLen;
            }
            set
            {
                Byte oldValue = ble4Handle4ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble4Handle4ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle4ValueLen"));
                }
            }
        }
        /// <summary>
        /// Value list of group 4 handle entry 4, at offsets 1111–1150.
        /// </summary>
        public IList<Byte> Ble4Handle4Value
        {
            get
            {
                return ble4Handle4Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble4Handle4Value))
                {
                    IList<Byte> oldValue = ble4Handle4Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble4Handle4Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle4Value"));
                }
            }
        }
        /// <summary>
        /// Group 4 handle entry 5, the twentieth and last handle entry, starts at offset 1151. This
        /// list covers 1151–1166.
        /// </summary>
        public IList<Byte> Ble4WriteHandle5
        {
            get
            {
                return ble4WriteHandle5;
            }
            set
            {
                if (!ReferenceEquals(value, ble4WriteHandle5))
                {
                    IList<Byte> oldValue = ble4WriteHandle5;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 16) throw new ArgumentException("List count must be fixed size of 16");
                    ble4WriteHandle5 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4WriteHandle5"));
                }
            }
        }
        /// <summary>
        /// Length byte of the last handle entry, at offset 1167.
        /// </summary>
        public Byte Ble4Handle5ValueLen
        {
            get
            {
                return ble4Handle5ValueLen;
            }
            set
            {
                Byte oldValue = ble4Handle5ValueLen;
                Byte newValue = value;
                if (!Object.Equals(newValue, oldValue))
                {
                    ble4Handle5ValueLen = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle5ValueLen"));
                }
            }
        }
        /// <summary>
        /// Final field of the message, at offsets 1168–1207. Its last byte is number 1208, the
        /// value GetSpecificByteLength returns.
        /// </summary>
        public IList<Byte> Ble4Handle5Value
        {
            get
            {
                return ble4Handle5Value;
            }
            set
            {
                if (!ReferenceEquals(value, ble4Handle5Value))
                {
                    IList<Byte> oldValue = ble4Handle5Value;
                    IList<Byte> newValue = value;
                    if (newValue == null) throw new ArgumentNullException();
                    if (newValue.Count != 40) throw new ArgumentException("List count must be fixed size of 40");
                    ble4Handle5Value = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Ble4Handle5Value"));
                }
            }
        }
        #endregion

        /// <summary>
        /// Pins the classifier for this type. The getter returns whatever the base holds, which the
        /// constructor set to SetBleHandle.
        /// </summary>
        public override BluetoothLowEnergyManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other classifier throws MetaStructureFrameworkOperationException. Assigning
                // SetBleHandle passes the check and then does nothing, since the base value
                // already equals it.
                if (value != BluetoothLowEnergyManagementLeaf.SetBleHandle)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetBleHandle");
            }
        }

        #region Equality members
        /// <summary>
        /// Typed equality. It checks the inherited part first and then every field in packed order.
        /// </summary>
        public virtual Boolean Equals(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle other)
        {
            // A null argument is unequal rather than an error.
            if (other == null) return false;
            // Byte fields are compared with Equals and lists with SequenceEqual, which is order-
            // and count-sensitive. The && chain stops at the first difference. Value lists are
            // compared over all 40 entries regardless of their length byte, so two messages whose
            // ValueLen is 3 but which differ at entry 10 are unequal. Lists cannot be null here
            // because the setters reject null.
            return base.Equals(other) && Ble1Id.Equals(other.Ble1Id) && Ble1Read.SequenceEqual(other.Ble1Read) && Ble1WriteHandle1.SequenceEqual(other.Ble1WriteHandle1) && Ble1Handle1ValueLen.Equals(other.Ble1Handle1ValueLen) && Ble1Handle1Value.SequenceEqual(other.Ble1Handle1Value) && Ble1WriteHandle2.SequenceEqual(other.Ble1WriteHandle2) && Ble1Handle2ValueLen.Equals(other.Ble1Handle2ValueLen) && Ble1Handle2Value.SequenceEqual(other.Ble1Handle2Value) && Ble1WriteHandle3.SequenceEqual(other.Ble1WriteHandle3) && Ble1Handle3ValueLen.Equals(other.Ble1Handle3ValueLen) && Ble1Handle3Value.SequenceEqual(other.Ble1Handle3Value) && Ble1WriteHandle4.SequenceEqual(other.Ble1WriteHandle4) && Ble1Handle4ValueLen.Equals(other.Ble1Handle4ValueLen) && Ble1Handle4Value.SequenceEqual(other.Ble1Handle4Value) && Ble1WriteHandle5.SequenceEqual(other.Ble1WriteHandle5) && Ble1Handle5ValueLen.Equals(other.Ble1Handle5ValueLen) && Ble1Handle5Value.SequenceEqual(other.Ble1Handle5Value) && Ble2Id.Equals(other.Ble2Id) && Ble2Read.SequenceEqual(other.Ble2Read) && Ble2WriteHandle1.SequenceEqual(other.Ble2WriteHandle1) && Ble2Handle1ValueLen.Equals(other.Ble2Handle1ValueLen) && Ble2Handle1Value.SequenceEqual(other.Ble2Handle1Value) && Ble2WriteHandle2.SequenceEqual(other.Ble2WriteHandle2) && Ble2Handle2ValueLen.Equals(other.Ble2Handle2ValueLen) && Ble2Handle2Value.SequenceEqual(other.Ble2Handle2Value) && Ble2WriteHandle3.SequenceEqual(other.Ble2WriteHandle3) && Ble2Handle3ValueLen.Equals(other.Ble2Handle3ValueLen) && Ble2Handle3Value.SequenceEqual(other.Ble2Handle3Value) && Ble2WriteHandle4.SequenceEqual(other.Ble2WriteHandle4) && Ble2Handle4ValueLen.Equals(other.Ble2Handle4ValueLen) && Ble2Handle4Value.SequenceEqual(other.Ble2Handle4Value) && Ble2WriteHandle5.SequenceEqual(other.Ble2WriteHandle5) && Ble2Handle5ValueLen.Equals(other.Ble2Handle5ValueLen) && Ble2Handle5Value.SequenceEqual(other.Ble2Handle5Value) && Ble3Id.Equals(other.Ble3Id) && Ble3Read.SequenceEqual(other.Ble3Read) && Ble3WriteHandle1.SequenceEqual(other.Ble3WriteHandle1) && Ble3Handle1ValueLen.Equals(other.Ble3Handle1ValueLen) && Ble3Handle1Value.SequenceEqual(other.Ble3Handle1Value) && Ble3WriteHandle2.SequenceEqual(other.Ble3WriteHandle2) && Ble3Handle2ValueLen.Equals(other.Ble3Handle2ValueLen) && Ble3Handle2Value.SequenceEqual(other.Ble3Handle2Value) && Ble3WriteHandle3.SequenceEqual(other.Ble3WriteHandle3) && Ble3Handle3ValueLen.Equals(other.Ble3Handle3ValueLen) && Ble3Handle3Value.SequenceEqual(other.Ble3Handle3Value) && Ble3WriteHandle4.SequenceEqual(other.Ble3WriteHandle4) && Ble3Handle4ValueLen.Equals(other.Ble3Handle4ValueLen) && Ble3Handle4Value.SequenceEqual(other.Ble3Handle4Value) && Ble3WriteHandle5.SequenceEqual(other.Ble3WriteHandle5) && Ble3Handle5ValueLen.Equals(other.Ble3Handle5ValueLen) && Ble3Handle5Value.SequenceEqual(other.Ble3Handle5Value) && Ble4Id.Equals(other.Ble4Id) && Ble4Read.SequenceEqual(other.Ble4Read) && Ble4WriteHandle1.SequenceEqual(other.Ble4WriteHandle1) && Ble4Handle1ValueLen.Equals(other.Ble4Handle1ValueLen) && Ble4Handle1Value.SequenceEqual(other.Ble4Handle1Value) && Ble4WriteHandle2.SequenceEqual(other.Ble4WriteHandle2) && Ble4Handle2ValueLen.Equals(other.Ble4Handle2ValueLen) && Ble4Handle2Value.SequenceEqual(other.Ble4Handle2Value) && Ble4WriteHandle3.SequenceEqual(other.Ble4WriteHandle3) && Ble4Handle3ValueLen.Equals(other.Ble4Handle3ValueLen) && Ble4Handle3Value.SequenceEqual(other.Ble4Handle3Value) && Ble4WriteHandle4.SequenceEqual(other.Ble4WriteHandle4) && Ble4Handle4ValueLen.Equals(other.Ble4Handle4ValueLen) && Ble4Handle4Value.SequenceEqual(other.Ble4Handle4Value) && Ble4WriteHandle5.SequenceEqual(other.Ble4WriteHandle5) && Ble4Handle5ValueLen.Equals(other.Ble4Handle5ValueLen) && Ble4Handle5Value.SequenceEqual(other.Ble4Handle5Value);
        }

        /// <summary>
        /// Base-typed equality used by callers that hold the abstract attribute type.
        /// </summary>
        public override Boolean Equals(BluetoothLowEnergyManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom also admits subclasses of this type. The cast then routes to the
            // virtual typed Equals, so a subclass override would take over.
            if (other != null && typeof(BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle).IsAssignableFrom(other.GetType()))
                return Equals((BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle)other);
            // A null argument or an attribute with another concrete leaf type is never equal to
            // this one.
            return false;
        }

        #endregion
        #region Methods
        /// <summary>
        /// Writes the inherited part and then these 1208 bytes. The order must stay identical to
        /// UnpackClassifiedFields and to the sum in GetSpecificByteLength.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // The base part is written first, so all field offsets quoted in this class count from
            // the first byte after it.
            base.Pack(writer);
            // One byte per id: Ble1Id lands at offset 0 of this block.
            writer.Write((Byte)Ble1Id); //Byte
            // Loops to the list's Count, not to a constant. The 16-byte width is guaranteed by the
            // setter check, and by the list built in the constructor, not by this loop.
            for (Int32 i = 0; i < Ble1Read.Count; i++)
            {
                writer.Write(Ble1Read[i]); //Byte
            }
            for (Int32 i = 0; i < Ble1WriteHandle1.Count; i++)
            {
                writer.Write(Ble1WriteHandle1[i]); //Byte
            }
            // The length byte is emitted as stored. It does not shorten the value loop that
            // follows.
            writer.Write((Byte)Ble1Handle1ValueLen); //Byte
            // Writes all 40 value entries, offsets 34–73 for this first entry.
            for (Int32 i = 0; i < Ble1Handle1Value.Count; i++)
            {
                writer.Write(Ble1Handle1Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble1WriteHandle2.Count; i++)
            {
                writer.Write(Ble1WriteHandle2[i]); //Byte
            }
            writer.Write((Byte)Ble1Handle2ValueLen); //Byte
            for (Int32 i = 0; i < Ble1Handle2Value.Count; i++)
            {
                writer.Write(Ble1Handle2Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble1WriteHandle3.Count; i++)
            {
                writer.Write(Ble1WriteHandle3[i]); //Byte
            }
            writer.Write((Byte)Ble1Handle3ValueLen); //Byte
            for (Int32 i = 0; i < Ble1Handle3Value.Count; i++)
            {
                writer.Write(Ble1Handle3Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble1WriteHandle4.Count; i++)
            {
                writer.Write(Ble1WriteHandle4[i]); //Byte
            }
            writer.Write((Byte)Ble1Handle4ValueLen); //Byte
            for (Int32 i = 0; i < Ble1Handle4Value.Count; i++)
            {
                writer.Write(Ble1Handle4Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble1WriteHandle5.Count; i++)
            {
                writer.Write(Ble1WriteHandle5[i]); //Byte
            }
            writer.Write((Byte)Ble1Handle5ValueLen); //Byte
            for (Int32 i = 0; i < Ble1Handle5Value.Count; i++)
            {
                writer.Write(Ble1Handle5Value[i]); //Byte
            }
            // Group 2 begins at offset 302 and repeats group 1's sequence of writes.
            writer.Write((Byte)Ble2Id); //Byte
            for (Int32 i = 0; i < Ble2Read.Count; i++)
            {
                writer.Write(Ble2Read[i]); //Byte
            }
            for (Int32 i = 0; i < Ble2WriteHandle1.Count; i++)
            {
                writer.Write(Ble2WriteHandle1[i]); //Byte
            }
            writer.Write((Byte)Ble2Handle1ValueLen); //Byte
            for (Int32 i = 0; i < Ble2Handle1Value.Count; i++)
            {
                writer.Write(Ble2Handle1Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble2WriteHandle2.Count; i++)
            {
                writer.Write(Ble2WriteHandle2[i]); //Byte
            }
            writer.Write((Byte)Ble2Handle2ValueLen); //Byte
            for (Int32 i = 0; i < Ble2Handle2Value.Count; i++)
            {
                writer.Write(Ble2Handle2Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble2WriteHandle3.Count; i++)
            {
                writer.Write(Ble2WriteHandle3[i]); //Byte
            }
            writer.Write((Byte)Ble2Handle3ValueLen); //Byte
            for (Int32 i = 0; i < Ble2Handle3Value.Count; i++)
            {
                writer.Write(Ble2Handle3Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble2WriteHandle4.Count; i++)
            {
                writer.Write(Ble2WriteHandle4[i]); //Byte
            }
            writer.Write((Byte)Ble2Handle4ValueLen); //Byte
            for (Int32 i = 0; i < Ble2Handle4Value.Count; i++)
            {
                writer.Write(Ble2Handle4Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble2WriteHandle5.Count; i++)
            {
                writer.Write(Ble2WriteHandle5[i]); //Byte
            }
            writer.Write((Byte)Ble2Handle5ValueLen); //Byte
            for (Int32 i = 0; i < Ble2Handle5Value.Count; i++)
            {
                writer.Write(Ble2Handle5Value[i]); //Byte
            }
            // Group 3 begins at offset 604.
            writer.Write((Byte)Ble3Id); //Byte
            for (Int32 i = 0; i < Ble3Read.Count; i++)
            {
                writer.Write(Ble3Read[i]); //Byte
            }
            for (Int32 i = 0; i < Ble3WriteHandle1.Count; i++)
            {
                writer.Write(Ble3WriteHandle1[i]); //Byte
            }
            writer.Write((Byte)Ble3Handle1ValueLen); //Byte
            for (Int32 i = 0; i < Ble3Handle1Value.Count; i++)
            {
                writer.Write(Ble3Handle1Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble3WriteHandle2.Count; i++)
            {
                writer.Write(Ble3WriteHandle2[i]); //Byte
            }
            writer.Write((Byte)Ble3Handle2ValueLen); //Byte
            for (Int32 i = 0; i < Ble3Handle2Value.Count; i++)
            {
                writer.Write(Ble3Handle2Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble3WriteHandle3.Count; i++)
            {
                writer.Write(Ble3WriteHandle3[i]); //Byte
            }
            writer.Write((Byte)Ble3Handle3ValueLen); //Byte
            for (Int32 i = 0; i < Ble3Handle3Value.Count; i++)
            {
                writer.Write(Ble3Handle3Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble3WriteHandle4.Count; i++)
            {
                writer.Write(Ble3WriteHandle4[i]); //Byte
            }
            writer.Write((Byte)Ble3Handle4ValueLen); //Byte
            for (Int32 i = 0; i < Ble3Handle4Value.Count; i++)
            {
                writer.Write(Ble3Handle4Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble3WriteHandle5.Count; i++)
            {
                writer.Write(Ble3WriteHandle5[i]); //Byte
            }
            writer.Write((Byte)Ble3Handle5ValueLen); //Byte
            for (Int32 i = 0; i < Ble3Handle5Value.Count; i++)
            {
                writer.Write(Ble3Handle5Value[i]); //Byte
            }
            // Group 4 begins at offset 906.
            writer.Write((Byte)Ble4Id); //Byte
            for (Int32 i = 0; i < Ble4Read.Count; i++)
            {
                writer.Write(Ble4Read[i]); //Byte
            }
            for (Int32 i = 0; i < Ble4WriteHandle1.Count; i++)
            {
                writer.Write(Ble4WriteHandle1[i]); //Byte
            }
            writer.Write((Byte)Ble4Handle1ValueLen); //Byte
            for (Int32 i = 0; i < Ble4Handle1Value.Count; i++)
            {
                writer.Write(Ble4Handle1Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble4WriteHandle2.Count; i++)
            {
                writer.Write(Ble4WriteHandle2[i]); //Byte
            }
            writer.Write((Byte)Ble4Handle2ValueLen); //Byte
            for (Int32 i = 0; i < Ble4Handle2Value.Count; i++)
            {
                writer.Write(Ble4Handle2Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble4WriteHandle3.Count; i++)
            {
                writer.Write(Ble4WriteHandle3[i]); //Byte
            }
            writer.Write((Byte)Ble4Handle3ValueLen); //Byte
            for (Int32 i = 0; i < Ble4Handle3Value.Count; i++)
            {
                writer.Write(Ble4Handle3Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble4WriteHandle4.Count; i++)
            {
                writer.Write(Ble4WriteHandle4[i]); //Byte
            }
            writer.Write((Byte)Ble4Handle4ValueLen); //Byte
            for (Int32 i = 0; i < Ble4Handle4Value.Count; i++)
            {
                writer.Write(Ble4Handle4Value[i]); //Byte
            }
            for (Int32 i = 0; i < Ble4WriteHandle5.Count; i++)
            {
                writer.Write(Ble4WriteHandle5[i]); //Byte
            }
            writer.Write((Byte)Ble4Handle5ValueLen); //Byte
            // This loop writes the final 40 bytes, offsets 1168–1207, closing the 1208-byte block.
            for (Int32 i = 0; i < Ble4Handle5Value.Count; i++)
            {
                writer.Write(Ble4Handle5Value[i]); //Byte
            }
        }
        /// <summary>
        /// Builds a new instance field by field and returns it with its concrete type. Clone
        /// exposes the same result as object.
        /// </summary>
        public BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle CloneSpecific()
        {
            // The new instance already carries the SetBleHandle classifier and default lists,
            // which the assignments below overwrite.
            BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle c = new BluetoothLowEnergyManagementRequestLeafAttributeSetBleHandle();
            // Byte fields are copied by value through the setters. Values that differ from 0 raise
            // PropertyChanged on the new instance.
            c.Ble1Id = this.Ble1Id;
            // Each list goes through Utilities.ListOps.Clone and is then assigned through the
            // property setter. The result therefore has to be non-null with exactly 16 entries (40
            // for value lists), or the setter throws partway through the copy.
            c.Ble1Read = Utilities.ListOps.Clone(this.Ble1Read);
            c.Ble1WriteHandle1 = Utilities.ListOps.Clone(this.Ble1WriteHandle1);
            c.Ble1Handle1ValueLen = this.Ble1Handle1ValueLen;
            c.Ble1Handle1Value = Utilities.ListOps.Clone(this.Ble1Handle1Value);
            c.Ble1WriteHandle2 = Utilities.ListOps.Clone(this.Ble1WriteHandle2);
            c.Ble1Handle2ValueLen = this.Ble1Handle2ValueLen;
            c.Ble1Handle2Value = Utilities.ListOps.Clone(this.Ble1Handle2Value);
            c.Ble1WriteHandle3 = Utilities.ListOps.Clone(this.Ble1WriteHandle3);
            c.Ble1Handle3ValueLen = this.Ble1Handle3ValueLen;
            c.Ble1Handle3Value = Utilities.ListOps.Clone(this.Ble1Handle3Value);
            c.Ble1WriteHandle4 = Utilities.ListOps.Clone(this.Ble1WriteHandle4);
            c.Ble1Handle4ValueLen = this.Ble1Handle4ValueLen;
            c.Ble1Handle4Value = Utilities.ListOps.Clone(this.Ble1Handle4Value);
            c.Ble1WriteHandle5 = Utilities.ListOps.Clone(this.Ble1WriteHandle5);
            c.Ble1Handle5ValueLen = this.Ble1Handle5ValueLen;
            c.Ble1Handle5Value = Utilities.ListOps.Clone(this.Ble1Handle5Value);
            c.Ble2Id = this.Ble2Id;
            c.Ble2Read = Utilities.ListOps.Clone(this.Ble2Read);
            c.Ble2WriteHandle1 = Utilities.ListOps.Clone(this.Ble2WriteHandle1);
            c.Ble2Handle1ValueLen = this.Ble2Handle1ValueLen;
            c.Ble2Handle1Value = Utilities.ListOps.Clone(this.Ble2Handle1Value);
            c.Ble2WriteHandle2 = Utilities.ListOps.Clone(this.Ble2WriteHandle2);
            c.Ble2Handle2ValueLen = this.Ble2Handle2ValueLen;
            c.Ble2Handle2Value = Utilities.ListOps.Clone(this.Ble2Handle2Value);
            c.Ble2WriteHandle3 = Utilities.ListOps.Clone(this.Ble2WriteHandle3);
            c.Ble2Handle3ValueLen = this.Ble2Handle3ValueLen;
            c.Ble2Handle3Value = Utilities.ListOps.Clone(this.Ble2Handle3Value);
            c.Ble2WriteHandle4 = Utilities.ListOps.Clone(this.Ble2WriteHandle4);
            c.Ble2Handle4ValueLen = this.Ble2Handle4ValueLen;
            c.Ble2Handle4Value = Utilities.ListOps.Clone(this.Ble2Handle4Value);
            c.Ble2WriteHandle5 = Utilities.ListOps.Clone(this.Ble2WriteHandle5);
            c.Ble2Handle5ValueLen = this.Ble2Handle5ValueLen;
            c.Ble2Handle5Value = Utilities.ListOps.Clone(this.Ble2Handle5Value);
            c.Ble3Id = this.Ble3Id;
            c.Ble3Read = Utilities.ListOps.Clone(this.Ble3Read);
            c.Ble3WriteHandle1 = Utilities.ListOps.Clone(this.Ble3WriteHandle1);
            c.Ble3Handle1ValueLen = this.Ble3Handle1ValueLen;
            c.Ble3Handle1Value = Utilities.ListOps.Clone(this.Ble3Handle1Value);
            c.Ble3WriteHandle2 = Utilities.ListOps.Clone(this.Ble3WriteHandle2);
            c.Ble3Handle2ValueLen = this.Ble3Handle2ValueLen;
            c.Ble3Handle2Value = Utilities.ListOps.Clone(this.Ble3Handle2Value);
            c.Ble3WriteHandle3 = Utilities.ListOps.Clone(this.Ble3WriteHandle3);
            c.Ble3Handle3ValueLen = this.Ble3Handle3ValueLen;
            c.Ble3Handle3Value = Utilities.ListOps.Clone(this.Ble3Handle3Value);
            c.Ble3WriteHandle4 = Utilities.ListOps.Clone(this.Ble3WriteHandle4);
            c.Ble3Handle4ValueLen = this.Ble3Handle4ValueLen;
            c.Ble3Handle4Value = Utilities.ListOps.Clone(this.Ble3Handle4Value);
            c.Ble3WriteHandle5 = Utilities.ListOps.Clone(this.Ble3WriteHandle5);
            c.Ble3Handle5ValueLen = this.Ble3Handle5ValueLen;
            c.Ble3Handle5Value = Utilities.ListOps.Clone(this.Ble3Handle5Value);
            c.Ble4Id = this.Ble4Id;
            c.Ble4Read = Utilities.ListOps.Clone(this.Ble4Read);
            c.Ble4WriteHandle1 = Utilities.ListOps.Clone(this.Ble4WriteHandle1);
            c.Ble4Handle1ValueLen = this.Ble4Handle1ValueLen;
            c.Ble4Handle1Value = Utilities.ListOps.Clone(this.Ble4Handle1Value);
            c.Ble4WriteHandle2 = Utilities.ListOps.Clone(this.Ble4WriteHandle2);
            c.Ble4Handle2ValueLen = this.Ble4Handle2ValueLen;
            c.Ble4Handle2Value = Utilities.ListOps.Clone(this.Ble4Handle2Value);
            c.Ble4WriteHandle3 = Utilities.ListOps.Clone(this.Ble4WriteHandle3);
            c.Ble4Handle3ValueLen = this.Ble4Handle3ValueLen;
            c.Ble4Handle3Value = Utilities.ListOps.Clone(this.Ble4Handle3Value);
            c.Ble4WriteHandle4 = Utilities.ListOps.Clone(this.Ble4WriteHandle4);
            c.Ble4Handle4ValueLen = this.Ble4Handle4ValueLen;
            c.Ble4Handle4Value = Utilities.ListOps.Clone(this.Ble4Handle4Value);
            c.Ble4WriteHandle5 = Utilities.ListOps.Clone(this.Ble4WriteHandle5);
            c.Ble4Handle5ValueLen = this.Ble4Handle5ValueLen;
            c.Ble4Handle5Value = Utilities.ListOps.Clone(this.Ble4Handle5Value);
            // Only the fields declared in this class are copied here. The copy's classifier comes
            // from its constructor.
            return c;
        }
        /// <summary>
        /// Size of this class's own fields, excluding the inherited part.
        /// </summary>
        protected override Int32 GetSpecificByteLength()
        {
            // The 1208 comes from 4 groups × 302 bytes. Each group is 1 id + 16 read + 5 × (16
            // write + 1 length + 40 value) = 17 + 285 = 302.
            return 1208;

        }
		/// <summary>
		/// Explicit interface implementation, reachable only through an IHasByteLength reference.
		/// It returns the inherited GetByteLength result.
		/// </summary>
		Int32 Utilities.IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Appends a readable dump to the builder, in the same order as the packed layout.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            // The inherited fields are printed first, with the same indent.
            base.WriteDescription(builder, indent);
            // Labels are display text and differ from the property names, for example "Ble1 id"
            // for Ble1Id.
            PrintField("Ble1 id", Ble1Id, builder, indent); //Byte
            PrintField("Ble1 Read", Ble1Read, builder, indent); //Byte
            PrintField("Ble1 Write Handle1", Ble1WriteHandle1, builder, indent); //Byte
            // Length bytes are labelled "Value Length" rather than "ValueLen".
            PrintField("Ble1 Handle1 Value Length", Ble1Handle1ValueLen, builder, indent); //Byte
            PrintField("Ble1 Handle1 Value", Ble1Handle1Value, builder, indent); //Byte
            PrintField("Ble1 Write Handle2", Ble1WriteHandle2, builder, indent); //Byte
            PrintField("Ble1 Handle2 Value Length", Ble1Handle2ValueLen, builder, indent); //Byte
            PrintField("Ble1 Handle2 Value", Ble1Handle2Value, builder, indent); //Byte
            PrintField("Ble1 Write Handle3", Ble1WriteHandle3, builder, indent); //Byte
            PrintField("Ble1 Handle3 Value Length", Ble1Handle3ValueLen, builder, indent); //Byte
            PrintField("Ble1 Handle3 Value", Ble1Handle3Value, builder, indent); //Byte
            PrintField("Ble1 Write Handle4", Ble1WriteHandle4, builder, indent); //Byte
            PrintField("Ble1 Handle4 Value Length", Ble1Handle4ValueLen, builder, indent); //Byte
            PrintField("Ble1 Handle4 Value", Ble1Handle4Value, builder, indent); //Byte
            PrintField("Ble1 Write Handle5", Ble1WriteHandle5, builder, indent); //Byte
            PrintField("Ble1 Handle5 Value Length", Ble1Handle5ValueLen, builder, indent); //Byte
            PrintField("Ble1 Handle5 Value", Ble1Handle5Value, builder, indent); //Byte
            PrintField("Ble2 id", Ble2Id, builder, indent); //Byte
            PrintField("Ble2 Read", Ble2Read, builder, indent); //Byte
            PrintField("Ble2 Write Handle1", Ble2WriteHandle1, builder, indent); //Byte
            PrintField("Ble2 Handle1 Value Length", Ble2Handle1ValueLen, builder, indent); //Byte
            PrintField("Ble2 Handle1 Value", Ble2Handle1Value, builder, indent); //Byte
            PrintField("Ble2 Write Handle2", Ble2WriteHandle2, builder, indent); //Byte
            PrintField("Ble2 Handle2 Value Length", Ble2Handle2ValueLen, builder, indent); //Byte
            PrintField("Ble2 Handle2 Value", Ble2Handle2Value, builder, indent); //Byte
            PrintField("Ble2 Write Handle3", Ble2WriteHandle3, builder, indent); //Byte
            PrintField("Ble2 Handle3 Value Length", Ble2Handle3ValueLen, builder, indent); //Byte
            PrintField("Ble2 Handle3 Value", Ble2Handle3Value, builder, indent); //Byte
            PrintField("Ble2 Write Handle4", Ble2WriteHandle4, builder, indent); //Byte
            PrintField("Ble2 Handle4 Value Length", Ble2Handle4ValueLen, builder, indent); //Byte
            PrintField("Ble2 Handle4 Value", Ble2Handle4Value, builder, indent); //Byte
            PrintField("Ble2 Write Handle5", Ble2WriteHandle5, builder, indent); //Byte
            PrintField("Ble2 Handle5 Value Length", Ble2Handle5ValueLen, builder, indent); //Byte
            PrintField("Ble2 Handle5 Value", Ble2Handle5Value, builder, indent); //Byte
            PrintField("Ble3 id", Ble3Id, builder, indent); //Byte
            PrintField("Ble3 Read", Ble3Read, builder, indent); //Byte
            PrintField("Ble3 Write Handle1", Ble3WriteHandle1, builder, indent); //Byte
            PrintField("Ble3 Handle1 Value Length", Ble3Handle1ValueLen, builder, indent); //Byte
            PrintField("Ble3 Handle1 Value", Ble3Handle1Value, builder, indent); //Byte
            PrintField("Ble3 Write Handle2", Ble3WriteHandle2, builder, indent); //Byte
            PrintField("Ble3 Handle2 Value Length", Ble3Handle2ValueLen, builder, indent); //Byte
            PrintField("Ble3 Handle2 Value", Ble3Handle2Value, builder, indent); //Byte
            PrintField("Ble3 Write Handle3", Ble3WriteHandle3, builder, indent); //Byte
            PrintField("Ble3 Handle3 Value Length", Ble3Handle3ValueLen, builder, indent); //Byte
            PrintField("Ble3 Handle3 Value", Ble3Handle3Value, builder, indent); //Byte
            PrintField("Ble3 Write Handle4", Ble3WriteHandle4, builder, indent); //Byte
            PrintField("Ble3 Handle4 Value Length", Ble3Handle4ValueLen, builder, indent); //Byte
            PrintField("Ble3 Handle4 Value", Ble3Handle4Value, builder, indent); //Byte
            PrintField("Ble3 Write Handle5", Ble3WriteHandle5, builder, indent); //Byte
            PrintField("Ble3 Handle5 Value Length", Ble3Handle5ValueLen, builder, indent); //Byte
            PrintField("Ble3 Handle5 Value", Ble3Handle5Value, builder, indent); //Byte
            PrintField("Ble4 id", Ble4Id, builder, indent); //Byte
            PrintField("Ble4 Read", Ble4Read, builder, indent); //Byte
            PrintField("Ble4 Write Handle1", Ble4WriteHandle1, builder, indent); //Byte
            PrintField("Ble4 Handle1 Value Length", Ble4Handle1ValueLen, builder, indent); //Byte
            PrintField("Ble4 Handle1 Value", Ble4Handle1Value, builder, indent); //Byte
            PrintField("Ble4 Write Handle2", Ble4WriteHandle2, builder, indent); //Byte
            PrintField("Ble4 Handle2 Value Length", Ble4Handle2ValueLen, builder, indent); //Byte
            PrintField("Ble4 Handle2 Value", Ble4Handle2Value, builder, indent); //Byte
            PrintField("Ble4 Write Handle3", Ble4WriteHandle3, builder, indent); //Byte
            PrintField("Ble4 Handle3 Value Length", Ble4Handle3ValueLen, builder, indent); //Byte
            PrintField("Ble4 Handle3 Value", Ble4Handle3Value, builder, indent); //Byte
            PrintField("Ble4 Write Handle4", Ble4WriteHandle4, builder, indent); //Byte
            PrintField("Ble4 Handle4 Value Length", Ble4Handle4ValueLen, builder, indent); //Byte
            PrintField("Ble4 Handle4 Value", Ble4Handle4Value, builder, indent); //Byte
            PrintField("Ble4 Write Handle5", Ble4WriteHandle5, builder, indent); //Byte
            PrintField("Ble4 Handle5 Value Length", Ble4Handle5ValueLen, builder, indent); //Byte
            PrintField("Ble4 Handle5 Value", Ble4Handle5Value, builder, indent); //Byte
        }
        /// <summary>
        /// Decodes this class's fields in the same order Pack writes them and collects any failures
        /// into one result instead of stopping at the first.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // One unpacker is shared by every field, so its Result reflects all failures recorded
            // during this call.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            // Each field has its own try block. A failure on one field is recorded and, if
            // HandleException returns, reading carries on with the next field.
            try
            {
                // Goes through the Ble1Id setter, so a decoded value that differs from the current
                // one raises PropertyChanged.
                Ble1Id = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                // Passes the exception, the field name as a string and the reader's base stream to
                // the unpacker. The name is a literal, so it must be kept in step with the
                // property name by hand.
                unpacker.HandleException(ex, "Ble1Id" , reader.BaseStream);
            }
            try
            {
                // Fills the existing list by index up to its Count rather than assigning a new
                // list. The list must therefore already hold its full 16 entries, and no
                // PropertyChanged is raised for these bytes.
                for (Int32 i = 0; i < Ble1Read.Count; i++)
                {
                    // If a read fails partway through, the entries before the failure hold new
                    // bytes and the rest keep their previous values.
                    Ble1Read[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Read" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1WriteHandle1.Count; i++)
                {
                    Ble1WriteHandle1[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1WriteHandle1" , reader.BaseStream);
            }
            try
            {
                // The length byte is read on its own. It does not change how many value bytes are
                // read next.
                Ble1Handle1ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle1ValueLen" , reader.BaseStream);
            }
            try
            {
                // Reads a fixed 40 entries, the list's Count, independent of the length byte just
                // read.
                for (Int32 i = 0; i < Ble1Handle1Value.Count; i++)
                {
                    Ble1Handle1Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle1Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1WriteHandle2.Count; i++)
                {
                    Ble1WriteHandle2[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1WriteHandle2" , reader.BaseStream);
            }
            try
            {
                Ble1Handle2ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle2ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1Handle2Value.Count; i++)
                {
                    Ble1Handle2Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle2Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1WriteHandle3.Count; i++)
                {
                    Ble1WriteHandle3[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1WriteHandle3" , reader.BaseStream);
            }
            try
            {
                Ble1Handle3ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle3ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1Handle3Value.Count; i++)
                {
                    Ble1Handle3Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle3Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1WriteHandle4.Count; i++)
                {
                    Ble1WriteHandle4[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1WriteHandle4" , reader.BaseStream);
            }
            try
            {
                Ble1Handle4ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle4ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1Handle4Value.Count; i++)
                {
                    Ble1Handle4Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle4Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1WriteHandle5.Count; i++)
                {
                    Ble1WriteHandle5[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1WriteHandle5" , reader.BaseStream);
            }
            try
            {
                Ble1Handle5ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle5ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble1Handle5Value.Count; i++)
                {
                    Ble1Handle5Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble1Handle5Value" , reader.BaseStream);
            }
            // Group 2 decoding starts here, at offset 302 of this block.
            try
            {
                Ble2Id = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Id" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2Read.Count; i++)
                {
                    Ble2Read[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Read" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2WriteHandle1.Count; i++)
                {
                    Ble2WriteHandle1[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2WriteHandle1" , reader.BaseStream);
            }
            try
            {
                Ble2Handle1ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle1ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2Handle1Value.Count; i++)
                {
                    Ble2Handle1Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle1Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2WriteHandle2.Count; i++)
                {
                    Ble2WriteHandle2[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2WriteHandle2" , reader.BaseStream);
            }
            try
            {
                Ble2Handle2ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle2ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2Handle2Value.Count; i++)
                {
                    Ble2Handle2Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle2Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2WriteHandle3.Count; i++)
                {
                    Ble2WriteHandle3[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2WriteHandle3" , reader.BaseStream);
            }
            try
            {
                Ble2Handle3ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle3ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2Handle3Value.Count; i++)
                {
                    Ble2Handle3Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle3Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2WriteHandle4.Count; i++)
                {
                    Ble2WriteHandle4[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2WriteHandle4" , reader.BaseStream);
            }
            try
            {
                Ble2Handle4ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle4ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2Handle4Value.Count; i++)
                {
                    Ble2Handle4Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle4Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2WriteHandle5.Count; i++)
                {
                    Ble2WriteHandle5[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2WriteHandle5" , reader.BaseStream);
            }
            try
            {
                Ble2Handle5ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle5ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble2Handle5Value.Count; i++)
                {
                    Ble2Handle5Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble2Handle5Value" , reader.BaseStream);
            }
            // Group 3 decoding starts here, at offset 604.
            try
            {
                Ble3Id = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Id" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3Read.Count; i++)
                {
                    Ble3Read[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Read" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3WriteHandle1.Count; i++)
                {
                    Ble3WriteHandle1[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3WriteHandle1" , reader.BaseStream);
            }
            try
            {
                Ble3Handle1ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle1ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3Handle1Value.Count; i++)
                {
                    Ble3Handle1Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle1Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3WriteHandle2.Count; i++)
                {
                    Ble3WriteHandle2[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3WriteHandle2" , reader.BaseStream);
            }
            try
            {
                Ble3Handle2ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle2ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3Handle2Value.Count; i++)
                {
                    Ble3Handle2Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle2Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3WriteHandle3.Count; i++)
                {
                    Ble3WriteHandle3[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3WriteHandle3" , reader.BaseStream);
            }
            try
            {
                Ble3Handle3ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle3ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3Handle3Value.Count; i++)
                {
                    Ble3Handle3Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle3Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3WriteHandle4.Count; i++)
                {
                    Ble3WriteHandle4[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3WriteHandle4" , reader.BaseStream);
            }
            try
            {
                Ble3Handle4ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle4ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3Handle4Value.Count; i++)
                {
                    Ble3Handle4Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle4Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3WriteHandle5.Count; i++)
                {
                    Ble3WriteHandle5[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3WriteHandle5" , reader.BaseStream);
            }
            try
            {
                Ble3Handle5ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle5ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble3Handle5Value.Count; i++)
                {
                    Ble3Handle5Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble3Handle5Value" , reader.BaseStream);
            }
            // Group 4 decoding starts here, at offset 906.
            try
            {
                Ble4Id = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Id" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4Read.Count; i++)
                {
                    Ble4Read[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Read" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4WriteHandle1.Count; i++)
                {
                    Ble4WriteHandle1[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4WriteHandle1" , reader.BaseStream);
            }
            try
            {
                Ble4Handle1ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle1ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4Handle1Value.Count; i++)
                {
                    Ble4Handle1Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle1Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4WriteHandle2.Count; i++)
                {
                    Ble4WriteHandle2[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4WriteHandle2" , reader.BaseStream);
            }
            try
            {
                Ble4Handle2ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle2ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4Handle2Value.Count; i++)
                {
                    Ble4Handle2Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle2Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4WriteHandle3.Count; i++)
                {
                    Ble4WriteHandle3[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4WriteHandle3" , reader.BaseStream);
            }
            try
            {
                Ble4Handle3ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle3ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4Handle3Value.Count; i++)
                {
                    Ble4Handle3Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle3Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4WriteHandle4.Count; i++)
                {
                    Ble4WriteHandle4[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4WriteHandle4" , reader.BaseStream);
            }
            try
            {
                Ble4Handle4ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle4ValueLen" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4Handle4Value.Count; i++)
                {
                    Ble4Handle4Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle4Value" , reader.BaseStream);
            }
            try
            {
                for (Int32 i = 0; i < Ble4WriteHandle5.Count; i++)
                {
                    Ble4WriteHandle5[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4WriteHandle5" , reader.BaseStream);
            }
            try
            {
                Ble4Handle5ValueLen = reader.ReadByte(); //Byte
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle5ValueLen" , reader.BaseStream);
            }
            try
            {
                // Last read of the block. On success the reader has consumed exactly 1208 bytes
                // for this class.
                for (Int32 i = 0; i < Ble4Handle5Value.Count; i++)
                {
                    Ble4Handle5Value[i] = reader.ReadByte(); //Byte
                }
            }
            catch (Exception ex)
            {
                unpacker.HandleException(ex, "Ble4Handle5Value" , reader.BaseStream);
            }
            // Returns the outcome gathered across all 68 fields.
            return unpacker.Result;
        }
        #endregion
        /// <summary>
        /// Object-typed clone required by the base. It returns the same new instance CloneSpecific
        /// builds.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
