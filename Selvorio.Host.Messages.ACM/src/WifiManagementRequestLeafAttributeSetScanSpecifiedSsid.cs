/*
 * Models the scan-specified-SSID request attribute, a one-byte length followed by a name list held
 * at exactly 32 bytes. The default constructor creates the 32-entry list and fixes the leaf
 * classifier, and the SsidName setter rejects any replacement that is null or not 32 long. With
 * the list at 32 entries, Pack emits 33 bytes after the base part, and unpacking fills the
 * existing list in place. SsidLength is stored and sent as given and does not limit how many name
 * bytes are packed, compared or read. Descriptor classes expose both fields to the metastructure
 * framework in wire order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvorio.MetaStructure.Framework;
using System.Runtime.Serialization;
using System.Diagnostics;
using Selvorio.Host.Messages.ACM;
using System.ComponentModel;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementRequestLeafAttributeSetScanSpecifiedSsid : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeSetScanSpecifiedSsid>, IHasByteLength
    {
        #region Fields

        /// <summary>
        /// Carried as its own byte on the wire; none of the code here ties it to the name list, so
        /// a length of 4 still packs all 32 name bytes.
        /// </summary>
        private byte ssidLength;
        /// <summary>
        /// Never null after construction: the default constructor creates it and the setter refuses
        /// null.
        /// </summary>
        private IList<byte> ssidName;
        #endregion

        #region Constructors

        public WifiManagementRequestLeafAttributeSetScanSpecifiedSsid()
        {
            ssidLength = 0;
            // Created with 32 given as both bounds to BoundedList; Pack and UnpackClassifiedFields
            // iterate over whatever Count the list reports.
            ssidName = new BoundedList<byte>(typeof(byte), 32, 32);
            
            base.Leaf = WifiManagementLeaf.SetScanSpecifiedSsid;
        }

        public WifiManagementRequestLeafAttributeSetScanSpecifiedSsid(
            byte ssidLength,
            IEnumerable<byte> ssidName
        ) : this()
        {
            this.SsidLength = ssidLength;
            // Passes the sequence to SetEntries on the existing list instead of assigning
            // SsidName, so the setter's size check is not the one applied here.
            this.SsidName.SetEntries(ssidName);
        }


    #endregion
        #region Properties

        public byte SsidLength
        {
            get
            {
                return ssidLength;
            }
            set
            {
                if (value != SsidLength)
                {
                    
                    ssidLength = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SsidLength"));
                }
            }
        }

        public IList<byte> SsidName
        {
            get
            {
                return ssidName;
            }
            set
            {
                // Replacing the list is guarded: null throws ArgumentNullException and any count
                // other than 32 throws ArgumentException, keeping the 33-byte wire size; passing
                // the same reference does nothing.
                if (value != SsidName)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    if (value.Count != 32)
                    {
                        throw new ArgumentException("List count must be fixed size of 32");
                    }
                    ssidName = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SsidName"));
                }
            }
        }


        // override
        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != WifiManagementLeaf.SetScanSpecifiedSsid)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from " + "SetScanSpecifiedSsid");
                }
            }
        }
        #endregion

        #region IEquatable Implementation

        /// <summary>
        /// Name lists compare element by element with SequenceEqual, so two separate lists holding
        /// the same 32 bytes are equal.
        /// </summary>
        public virtual bool Equals(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid other)
        {
            return
                other != null &&
                base.Equals(other)
                 && SsidLength.Equals(other.SsidLength)
                 && SsidName.SequenceEqual(other.SsidName)
                ;
        }

        /// <summary>
        /// Only this type or a subclass reaches the field comparison; anything else, including
        /// null, gives false.
        /// </summary>
        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            return other != null && typeof(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid).IsAssignableFrom(other.GetType())
                ? Equals((WifiManagementRequestLeafAttributeSetScanSpecifiedSsid)other)
                : false
                ;
        }
        #endregion

        #region ISerializable Implementation

        /// <summary>
        /// Writes SsidLength, then every entry of SsidName in index order; with the list held at 32
        /// entries this adds 1 + 32 = 33 bytes after the base part.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // pack base class
            base.Pack(writer);

            // pack fields
                            writer.Write(SsidLength);
            for(int i0 = 0; i0 < SsidName.Count; ++i0)
            {
                writer.Write(SsidName[i0]);
            }
        
    }
        #endregion

        #region IHasByteLength

        /// <summary>
        /// Explicit implementation IHasByteLength.IGetByteLength().
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        #endregion


        #region ICloneable<MessageType<Leaf>> Members


        public WifiManagementRequestLeafAttributeSetScanSpecifiedSsid CloneSpecific()
        {
            WifiManagementRequestLeafAttributeSetScanSpecifiedSsid clone = new WifiManagementRequestLeafAttributeSetScanSpecifiedSsid();
            clone.SsidLength = SsidLength;
            // Assigned through the SsidName setter, so the list returned by ListOps.Clone must be
            // non-null and exactly 32 long or the clone fails.
            clone.SsidName = ListOps.Clone(SsidName);
            return clone;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fixed at 1 + 32 = 33 bytes regardless of SsidLength, matching the writes in Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int returnValue = new int();
            returnValue += 1;
            returnValue += 32;

            return returnValue;
        }

        #endregion 

        #region Protected Methods


        #endregion
        #region Debug

        /// <summary>
        /// Format printable data for display.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);

                PrintField("Ssid Length", SsidLength, builder, indent, FieldDisplayMode.Normal);
    PrintField("Ssid Name", SsidName, builder, indent, FieldDisplayMode.Normal);
    

        }

    #endregion
        #region Private Members

        /// <summary>
        /// Reads the length byte, then overwrites the 32 name entries in place, so the list object
        /// held before unpacking is the one that gets filled.
        /// </summary>
        override protected ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
                try { SsidLength = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "SsidLength", reader.BaseStream); }
    // A single try covers the whole name loop: if the stream ends at entry 10, entries 0 to 9 hold
    // new bytes and entries 10 to 31 keep their old values.
    try { for (int i0 = 0; i0 < SsidName.Count; ++i0) SsidName[i0] = reader.ReadByte(); } catch (Exception x) { unpacker.HandleException(x, "SsidName", reader.BaseStream); }
    
                return unpacker.Result;
        }
        #endregion

        #region Overrides of ReflexiveCloneable

        /// <summary>
        /// Overrides method from MessageType 
        /// to eliminate boxing, cast, and allow
        /// covariance in the return value; 
        /// concrete sub-types override
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }


        #endregion
    }
}

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Registers this structure's names with the framework; GetFields lists length then name, the
    /// packing order.
    /// </summary>
    internal class _WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_Descriptor :
     StructureDescriptor<WifiManagementRequestLeafAttributeSetScanSpecifiedSsid>
    {
        public _WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_Descriptor()
            : base("WifiManagementRequestLeafAttributeSetScanSpecifiedSsid"
                 , "Wifi Management Request Leaf Attribute Set Scan Specified Ssid"
                 , ""
                 , null
                  )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                      new WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_SsidLengthFieldDescriptor()
    , new WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_SsidNameFieldDescriptor()
    
            };
        }
    }
}

namespace Selvorio.Host.Messages.ACM
{
    internal class WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_SsidLengthFieldDescriptor : FieldDescriptor<byte, WifiManagementRequestLeafAttributeSetScanSpecifiedSsid>
    {
        public WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_SsidLengthFieldDescriptor()
            : base("SsidLength"
                 , "Ssid Length"
                 , ""
                  )
        {
        }

        public override byte GetValue(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid parent)
        {
            return parent.SsidLength;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid parent, byte value)
        {
            parent.SsidLength = value;
        }
    }
}

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// List field descriptor whose GetListInfo reports 32 as both bounds, matching the fixed list;
    /// SetValue goes through the property and so inherits its null and size checks.
    /// </summary>
    internal class WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_SsidNameFieldDescriptor : FieldDescriptor<IList<byte>, WifiManagementRequestLeafAttributeSetScanSpecifiedSsid>
    {
        public WifiManagementRequestLeafAttributeSetScanSpecifiedSsid_SsidNameFieldDescriptor()
            : base("SsidName"
                 , "Ssid Name"
                 , ""
                  )
        {
        }

        public override IListFieldInfo GetListInfo() { return new Selvorio.MetaStructure.Framework.ListFieldInfo<byte>(32, 32); }
        public override IList<byte> GetValue(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid parent)
        {
            return parent.SsidName;
        }

        public override void SetValue(WifiManagementRequestLeafAttributeSetScanSpecifiedSsid parent, IList<byte> value)
        {
            parent.SsidName = value;
        }
    }
}
