/*
 * Base for every Bluetooth management response leaf. On the wire it is a one-byte Leaf classifier
 * followed by fields that depend on it. Pack writes the classifier, and each subclass appends its
 * own fields. StaticUnpack reads the classifier, picks the matching subclass and lets it read the
 * rest. ValidatedUnpack instead fills an existing instance through the Leaf property, then calls
 * the same subclass hook. Byte length, equality and description are likewise split into a common
 * part here and a specific part supplied by subclasses. Encoding is little-endian.
 */
using System;
using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;
using System.Text;

namespace Selvorio.Host.Messages.ACM
{   
    public abstract class BluetoothManagementResponseLeafAttribute : PackableNotifyBase, IHasByteLength, IEquatable<BluetoothManagementResponseLeafAttribute>
    {
        /// <summary>
        /// Backing value for Leaf. Subclasses that guard Leaf bypass their override and store
        /// through this base setter.
        /// </summary>
        private BluetoothManagementLeaf leaf;

        /// <summary>
        /// Subclass hook that reads only the fields after the classifier byte; both ValidatedUnpack
        /// and StaticUnpack call it once the classifier has been consumed.
        /// </summary>
        protected abstract ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader);

        public BluetoothManagementResponseLeafAttribute()
            : base()
        {
            // BtOn is the starting value. Guarded subclasses overwrite it in their own
            // constructors.
            leaf = BluetoothManagementLeaf.BtOn;
        }

        public virtual BluetoothManagementLeaf Leaf
        {
            get
            {
                return leaf;
            }
            set
            {
                // Assigning the current value returns early, so a PropertyChanged for Leaf is
                // raised only on a real change.
                if (value==Leaf)
                {
                    return;
                }
                leaf = value;
                OnPropertyChanged("Leaf");
            }
        }

        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }

        /// <summary>
        /// Compares only the classifier here. Subclasses combine this with their own field
        /// comparisons.
        /// </summary>
        public virtual bool Equals(BluetoothManagementResponseLeafAttribute other)
        {
            if (other == null)
            {
                return false;
            }
            return
                Leaf.Equals(other.Leaf)
                ;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            // The classifier is written as a single byte, which is why GetCommonByteLength counts
            // one byte.
            writer.Write((byte)Leaf);
        }

        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            // Common fields are read before the classified ones, matching the order Pack writes
            // them. Both results are merged into one.
            ValidatedUnpackResult result=UnpackCommonFields(ref reader);
            result.Append(UnpackClassifiedFields(reader));
            return result;
        }

        protected ValidatedUnpackResult UnpackCommonFields(ref IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            try
            {
                // Reading goes through the property, so on a subclass with a guarded Leaf setter,
                // such as the AcmTmSwitchGpioGet response, a different byte makes the setter
                // throw. That exception is handed to HandleException as a Leaf error.
                this.Leaf = (BluetoothManagementLeaf)reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            return unpacker.Result;
        }

        /// <summary>
        /// Factory for reading a response leaf whose concrete type is not yet known. It reads the
        /// classifier itself rather than calling UnpackCommonFields, then constructs the subclass
        /// mapped to that value and fills it through UnpackClassifiedFields.
        /// </summary>
        public static BluetoothManagementResponseLeafAttribute StaticUnpack(IEndianBinaryReader reader)
        {
            var unpacker = new Unpacker();
            // If the classifier read fails, this value stays BtOn, so the BtOn subclass is built
            // and asked to read its fields.
            BluetoothManagementLeaf fieldValue=BluetoothManagementLeaf.BtOn;
            try
            {
                fieldValue = (BluetoothManagementLeaf)reader.ReadByte();
            }
            catch (Exception e)
            {
                unpacker.HandleException(e, "Leaf", reader.BaseStream);
            }
            try
            {
				// Tested one after another; the first match returns. Every value listed in the
				// descriptor's sub-structures has a branch here, so adding a leaf means adding it
				// in both places.
				if(fieldValue==BluetoothManagementLeaf.BtOn)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeBtOn();
                    
                    // For guarded subclasses, assigning their own classifier passes the check and
                    // stores nothing, because the constructor already set it.
                    taggedResult.Leaf=fieldValue;
                    // Errors from the subclass's field reads are merged into the same result as
                    // any classifier read error.
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.BtOff)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeBtOff();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.SetBtAddress)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeSetBtAddress();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetBtAddress)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetBtAddress();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.SetDeviceName)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeSetDeviceName();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetDeviceName)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetDeviceName();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.SetBtMode)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeSetBtMode();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetBtMode)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetBtMode();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.BtSendData)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeBtSendData();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.BtDisconnect)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeBtDisconnect();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetBTConnectionStatus)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetBTConnectionStatus();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.AcmTmSwitchGpioSet)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioSet();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.AcmTmSwitchGpioGet)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeAcmTmSwitchGpioGet();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.BtMasterScan)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeBtMasterScan();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.BtMasterConnect)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeBtMasterConnect();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.SetBtDiscoverability)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeSetBtDiscoverability();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetBtDiscoverability)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetBtDiscoverability();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.SetBtConnectability)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeSetBtConnectability();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetBtConnectability)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetBtConnectability();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.SetBtMfiEapName)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeSetBtMfiEapName();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
				if(fieldValue==BluetoothManagementLeaf.GetBtMfiEapName)
				{
				    var taggedResult=new BluetoothManagementResponseLeafAttributeGetBtMfiEapName();
                    
                    taggedResult.Leaf=fieldValue;
                    unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                    return taggedResult;
				}
                {
                // Any classifier without a branch above, including byte values the enum does not
                // name, falls through to the Default subclass, which keeps the read value in Leaf.
                var taggedResult=new BluetoothManagementResponseLeafAttributeDefault();
                
                taggedResult.Leaf=fieldValue;
                unpacker.Result.Append(taggedResult.UnpackClassifiedFields(reader));
                return taggedResult;}
            }
            finally
            {
                // Being in finally, this runs on every return path, after the chosen subclass has
                // read its fields, and also when an exception escapes the try block.
                unpacker.Result.ThrowExceptionIfError();
            }
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            PrintField(@"Leaf",Leaf,builder,indent);
        }

        /// <summary>
        /// One byte for the classifier. For example, the AcmTmSwitchGpioGet response adds 2
        /// specific bytes, so GetByteLength returns 3.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            byteLength += sizeof(byte);
            return byteLength;
        }

        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        protected abstract int GetSpecificByteLength();

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public abstract object Clone();
    }
}
