/*
 * Models the request leaf that sets the device name: a length byte followed by that many name
 * bytes, after the common part that the base class packs. Pack writes the base fields, then the
 * length, then each byte. UnpackClassifiedFields reads them back in the same order into the
 * existing list. Because the classifier is fixed at construction and the Leaf setter only guards
 * it, the type can never carry another leaf. Equality, cloning, byte length and the text
 * description all follow the same two fields.
 */
using System;
using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;
using System.Reflection;
using System.Linq;
using Utilities;
using System.Text;

namespace Selvorio.Host.Messages.ACM
{   
    public class BluetoothManagementRequestLeafAttributeSetDeviceName : BluetoothManagementRequestLeafAttribute, IEquatable<BluetoothManagementRequestLeafAttributeSetDeviceName>, IHasByteLength        
    {
        /// <summary>
        /// Holds the name bytes; the constructor sets it to an empty BoundedList, and the setter
        /// never lets it become null.
        /// </summary>
        private IList<byte> deviceNameString;

        public BluetoothManagementRequestLeafAttributeSetDeviceName()
            : base()
        {
            deviceNameString = new BoundedList<byte>();
            // Stored through the base setter: the overridden Leaf setter only checks that the value
            // is SetDeviceName and stores nothing.
            base.Leaf = BluetoothManagementLeaf.SetDeviceName;
        }

        public BluetoothManagementRequestLeafAttributeSetDeviceName(
			IEnumerable<byte> deviceNameString)
			:this()
		{            
           	// The list already exists at this point because this() has run, so the given bytes are
           	// appended after an empty start.
           	DeviceNameString.AddRange(deviceNameString);
		}

        public BluetoothManagementRequestLeafAttributeSetDeviceName(
			params byte[] deviceNameString)
			:this()
		{
			DeviceNameString.AddRange(deviceNameString);
		}

        
        /// <summary>
        /// Derived from the list each time and never stored, so it cannot disagree with the bytes
        /// in the list. The cast keeps only the low eight bits of Count: 5 bytes report 5, but 300
        /// would report 44.
        /// </summary>
        public byte DeviceNameLength
        {
            get
            {
                
                return (byte)(DeviceNameString.Count);
                
            }
        }

        public IList<byte> DeviceNameString
        {
            get
            {
                return deviceNameString;
            }
            set
            {
                // Reference comparison: assigning the same list instance returns early and raises
                // no notification, even if its contents changed.
                if (value==DeviceNameString)
                {
                    return;
                }
                if (value==null)
                {
                    throw new ArgumentNullException();
                }
                deviceNameString=value;
                OnPropertyChanged("DeviceNameString");
            }
        }

        public override BluetoothManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (!value.Equals(BluetoothManagementLeaf.SetDeviceName))
                {
                    throw new MetaStructureFrameworkOperationException(@"Classifier value cannot be changed from SetDeviceName");
                }
                
            }
        }

        /// <summary>
        /// Compares with the base comparison first, then element by element, so two distinct lists
        /// holding the same bytes in the same order are equal.
        /// </summary>
        public virtual bool Equals(BluetoothManagementRequestLeafAttributeSetDeviceName other)
        {
            if (other == null)
            {
                return false;
            }
            return 
                base.Equals(other)
                && DeviceNameString.SequenceEqual(other.DeviceNameString)
                ;
        }

        public override bool Equals(BluetoothManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom also accepts subclasses of this type; anything else, or null, is
            // unequal.
            if (other != null && typeof(BluetoothManagementRequestLeafAttributeSetDeviceName).IsAssignableFrom(other.GetType()))
            {
                return Equals((BluetoothManagementRequestLeafAttributeSetDeviceName)other);
            }
            return false;
        }

        /// <summary>
        /// Layout after the base fields: one length byte, then one byte per entry. A name of 3
        /// bytes adds 4 bytes to the output.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(DeviceNameLength);
            for (int i0 = 0; i0 < DeviceNameString.Count; i0++)
            {
                writer.Write(DeviceNameString[i0]);
            }
        }

		/// <summary>
		/// Only the name list needs copying; the new instance's constructor already sets the
		/// SetDeviceName leaf.
		/// </summary>
		public BluetoothManagementRequestLeafAttributeSetDeviceName CloneSpecific()
        {
            BluetoothManagementRequestLeafAttributeSetDeviceName result = new BluetoothManagementRequestLeafAttributeSetDeviceName();
            result.DeviceNameString = DeviceNameString.Clone();
            return result;
        }

        
        /// <summary>
        /// One byte for the length plus one per name byte. A 5-byte name gives 6, which
        /// GetByteLength adds to the common part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            byteLength += sizeof(byte);
            byteLength += DeviceNameString.Count;
            return byteLength;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder,indent);
            PrintField(@"Device Name Length",DeviceNameLength,builder,indent);
            PrintField(@"Device Name String",DeviceNameString,builder,indent);
        }

        protected override ValidatedUnpackResult UnpackClassifiedFields(
            IEndianBinaryReader reader)
        {
            // Each field has its own try, so an error on the length is recorded under that name
            // and reading still goes on to the string.
            var unpacker = new Unpacker();
            byte deviceNameLength=0;
            try
            {
            	deviceNameLength = reader.ReadByte();
            }
            catch(Exception exception)
            {
                unpacker.HandleException(exception, "DeviceNameLength", reader.BaseStream);
            }
            try
            {
                // Clearing first means unpacking replaces, rather than extends, any name already
                // held. If the length read failed, deviceNameLength stays 0 and the list ends
                // empty; if a byte read fails midway, the list keeps the bytes read so far.
                DeviceNameString.Clear();
                while(DeviceNameString.Count<deviceNameLength)
                {
                    byte item = reader.ReadByte();
                    DeviceNameString.Add(item);
                }
            }
            catch(Exception exception)
            {
                unpacker.HandleException(exception, "DeviceNameString", reader.BaseStream);
            }
            return unpacker.Result;
        }

		public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
