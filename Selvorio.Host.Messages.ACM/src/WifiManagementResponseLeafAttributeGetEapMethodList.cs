/*
 * Holds a Wi-Fi management response that lists the supported EAP methods and the inner-layer
 * methods. The two lists own the data, and each count byte is computed from its list's length
 * rather than stored. Pack, GetSpecificByteLength and UnpackClassifiedFields all agree on one
 * layout: the base fields, then a count byte, that many method bytes, a second count byte, and
 * that many inner-layer bytes. The leaf classifier is fixed to GetEapMethodList when the object is
 * built and cannot be changed afterwards.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Utilities;
using Selvorio.MetaStructure.Framework;

#endregion // Using Directives

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementResponseLeafAttributeGetEapMethodList : WifiManagementResponseLeafAttribute, IEquatable<WifiManagementResponseLeafAttributeGetEapMethodList>, IHasByteLength
    {
        public WifiManagementResponseLeafAttributeGetEapMethodList()
            : base()
        {
            // Both lists start empty, so a default instance packs as two zero count bytes after
            // the base fields.
            mEncryptionMethod = new BoundedList<AcmEapMethod>();
            mInnerLayerEncryptionMethod = new BoundedList<AcmEapInnerLayerMethod>();

            // Writes through base.Leaf, which skips the override below that refuses to store any
            // value.
            base.Leaf = WifiManagementLeaf.GetEapMethodList;
        }
        /// <summary>
        /// Appends to the lists created by this(), so the instance keeps its own list objects
        /// rather than the caller's enumerables.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetEapMethodList(IEnumerable<AcmEapMethod> encryptionMethod, IEnumerable<AcmEapInnerLayerMethod> innerLayerEncryptionMethod)
            : this()
        {
            ListOps.AddRange(EncryptionMethod, encryptionMethod);
            ListOps.AddRange(InnerLayerEncryptionMethod, innerLayerEncryptionMethod);
        }
        /// <summary>
        /// The params form lets inner-layer methods be passed inline, for example new X(methods, a,
        /// b), which yields an inner count of 2.
        /// </summary>
        public WifiManagementResponseLeafAttributeGetEapMethodList(IEnumerable<AcmEapMethod> encryptionMethod, params AcmEapInnerLayerMethod[] innerLayerEncryptionMethod)
            : this()
        {
            ListOps.AddRange(EncryptionMethod, encryptionMethod);
            ListOps.AddRange(InnerLayerEncryptionMethod, innerLayerEncryptionMethod);
        }

        public Byte SupportedMethodNumber
        {
            get
            {
                // The wire format holds the count in one byte. The cast keeps only the low eight
                // bits of the list length.
                return (Byte)mEncryptionMethod.Count;	
            }
        }

        #region EncryptionMethod Property
        public IList<AcmEapMethod> EncryptionMethod
        {
            get
            {
                return mEncryptionMethod;
            }
            set
            {
                // Assigning the same list instance again is ignored, and no PropertyChanged event
                // is raised for it.
                if (value == EncryptionMethod)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The list object is swapped, not copied into. Later changes through the caller's
                // reference therefore show up in this message and in SupportedMethodNumber.
                mEncryptionMethod = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EncryptionMethod"));
            }
        }
        private IList<AcmEapMethod> mEncryptionMethod;
        #endregion

        public Byte InnerLayerEncryptionNumber
        {
            get
            {
                return (Byte)mInnerLayerEncryptionMethod.Count;	
            }
        }

        #region InnerLayerEncryptionMethod Property
        public IList<AcmEapInnerLayerMethod> InnerLayerEncryptionMethod
        {
            get
            {
                return mInnerLayerEncryptionMethod;
            }
            set
            {
                if (value == InnerLayerEncryptionMethod)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                mInnerLayerEncryptionMethod = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("InnerLayerEncryptionMethod"));
            }
        }
        private IList<AcmEapInnerLayerMethod> mInnerLayerEncryptionMethod;
        #endregion

        #region Leaf
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            // Only GetEapMethodList is accepted, and even that value is not stored. The classifier
            // set in the constructor stays as it is.
            set
            {
                if (value != WifiManagementLeaf.GetEapMethodList)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetEapMethodList");
                }
            }
        }
        #endregion
        #region Equals
        public virtual bool Equals(WifiManagementResponseLeafAttributeGetEapMethodList other)
        {
            if (other == null)
            {
                return false;
            }
            // The lists are compared element by element in order, so the same methods in a
            // different order are not equal.
            return
                base.Equals(other) &&
                EncryptionMethod.SequenceEqual(other.EncryptionMethod) &&
                InnerLayerEncryptionMethod.SequenceEqual(other.InnerLayerEncryptionMethod);
        }
        public override bool Equals(WifiManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom admits subclasses of this type; any other attribute kind compares
            // as unequal.
            if (other == null || !typeof(WifiManagementResponseLeafAttributeGetEapMethodList).IsAssignableFrom(other.GetType()))
            {
                return false;
            }
            return Equals((WifiManagementResponseLeafAttributeGetEapMethodList)other);
        }
        #endregion
        #region Pack
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Writes the base fields, then SupportedMethodNumber, then each EAP method as one
            // byte, then InnerLayerEncryptionNumber, then each inner method as one byte. Each
            // count is written just before the entries it sizes.
            base.Pack(writer); writer.Write(SupportedMethodNumber); for (int i = 0; i < EncryptionMethod.Count; i++ ) { writer.Write((byte)EncryptionMethod[i]); } writer.Write(InnerLayerEncryptionNumber); for (int i = 0; i < InnerLayerEncryptionMethod.Count; i++ ) { writer.Write((byte)InnerLayerEncryptionMethod[i]); }
        }
        #endregion
        #region Clone
        public WifiManagementResponseLeafAttributeGetEapMethodList CloneSpecific()
        {
            var clone = new WifiManagementResponseLeafAttributeGetEapMethodList();

            // Assigns the result of ListOps.Clone rather than the original lists, so the clone
            // does not hold this instance's list objects.
            clone.EncryptionMethod = ListOps.Clone(EncryptionMethod);
            clone.InnerLayerEncryptionMethod = ListOps.Clone(InnerLayerEncryptionMethod);

            return clone;
        }
        #endregion

        #region GetLength
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Totals one count byte plus one byte per entry for each list. With 3 methods and 2
            // inner methods the result is 1 + 3 + 1 + 2 = 7, added to whatever the base counts.
            length += 1; length += EncryptionMethod.Count; length += 1; length += InnerLayerEncryptionMethod.Count; return length;
        }
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        #endregion

        #region Write Description
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            base.WriteDescription(builder, indent);
            // Prints the counts alongside their lists, in wire order, all in natural display mode.
            PrintableBase.PrintField("Supported Method Number", SupportedMethodNumber, builder, indent, FieldDisplayMode.Natural);PrintableBase.PrintField("Encryption Method", EncryptionMethod, builder, indent, FieldDisplayMode.Natural);PrintableBase.PrintField("Inner Layer Encryption Number", InnerLayerEncryptionNumber, builder, indent, FieldDisplayMode.Natural);PrintableBase.PrintField("Inner Layer Encryption Method", InnerLayerEncryptionMethod, builder, indent, FieldDisplayMode.Natural);
        }
        #endregion

        #region Unpack
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // Each field is read in its own try block, and a failure is passed to the unpacker
            // with the field name before reading moves on. If a count byte fails to read, its
            // temporary stays 0, so the matching list is cleared and left empty. If a list read
            // fails partway, the entries read before the failure stay in the list. Lists are
            // cleared before they are filled, so unpacking into a reused instance does not append
            // to old data.
            Byte tempSupportedMethodNumber = 0; try { tempSupportedMethodNumber = reader.ReadByte(); } catch (Exception e) { unpacker.HandleException(e, "SupportedMethodNumber", reader.BaseStream); } try { EncryptionMethod.Clear(); while (EncryptionMethod.Count < tempSupportedMethodNumber) { AcmEapMethod encryptionMethod = (AcmEapMethod)reader.ReadByte(); EncryptionMethod.Add(encryptionMethod); } } catch (Exception e) { unpacker.HandleException(e, "EncryptionMethod", reader.BaseStream); } Byte tempInnerLayerEncryptionNumber = 0; try { tempInnerLayerEncryptionNumber = reader.ReadByte(); } catch (Exception e) { unpacker.HandleException(e, "InnerLayerEncryptionNumber", reader.BaseStream); } try { InnerLayerEncryptionMethod.Clear(); while (InnerLayerEncryptionMethod.Count < tempInnerLayerEncryptionNumber) { AcmEapInnerLayerMethod innerLayerEncryptionMethod = (AcmEapInnerLayerMethod)reader.ReadByte(); InnerLayerEncryptionMethod.Add(innerLayerEncryptionMethod); } } catch (Exception e) { unpacker.HandleException(e, "InnerLayerEncryptionMethod", reader.BaseStream); }
            return unpacker.Result;
        }
        #endregion

        #region Clonable
        /// <summary>
        /// Returns the typed clone through the untyped cloning interface.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

    }
}
