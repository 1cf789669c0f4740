/*
 * Models the GetDeviceServerParameter response leaf attribute of network management as nine
 * fixed-layout fields and converts it to and from bytes. The default constructor fixes the leaf
 * classifier and creates bounded byte lists sized 100, 32, 32 and 16. Pack writes the base part
 * and then each field in declaration order, and UnpackClassifiedFields reads the same fields back
 * in that order, filling the existing lists in place. Properties check list sizes and raise
 * PropertyChanged only when a value really changes. The descriptor classes at the end expose each
 * field by name through those same properties for generic get and set.
 */
using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;
using System.Linq;
using System.Collections.Generic;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The length bytes (URLLength, DeviceNameLength, DeviceSecretLength) are stored and sent as
    /// separate values beside their lists. They never change how many list bytes are written, read
    /// or compared.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeGetDeviceServerParameter : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeGetDeviceServerParameter>, IHasByteLength
    {
        
        /// <summary>
        /// Travels as a single byte: Pack casts it to byte, and unpack casts whatever byte it reads
        /// back to AcmReturnCode.
        /// </summary>
        private AcmReturnCode returnCode;
        
        /// <summary>
        /// Written and read as one byte just before uRLData. Nothing in this class ties it to the
        /// 100-byte list, so any value from 0 to 255 can be held.
        /// </summary>
        private byte uRLLength;
        
        /// <summary>
        /// The setter requires exactly 100 entries, and Pack, unpack and Equals all use every one
        /// of them.
        /// </summary>
        private IList<byte> uRLData;
        
        /// <summary>
        /// Two bytes on the wire, written and read through the writer's and reader's UInt16 calls.
        /// </summary>
        private System.UInt16 port;
        
        private byte deviceNameLength;
        
        /// <summary>
        /// Exactly 32 entries by the DeviceName setter's rule, preceded on the wire by
        /// deviceNameLength.
        /// </summary>
        private IList<byte> deviceName;
        
        private byte deviceSecretLength;
        
        /// <summary>
        /// Exactly 32 entries by the DeviceSecret setter's rule, preceded on the wire by
        /// deviceSecretLength.
        /// </summary>
        private IList<byte> deviceSecret;
        
        /// <summary>
        /// Exactly 16 entries and the last field on the wire, with no length byte of its own.
        /// </summary>
        private IList<byte> productKey;
        
        /// <summary>
        /// Starts from Success, zero lengths and port, and bounded lists whose limits match the
        /// counts the list setters demand. base.Leaf is assigned directly, because the overridden
        /// Leaf setter below stores nothing; it only rejects other leaves.
        /// </summary>
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter()
        {
            this.returnCode = AcmReturnCode.Success;
            this.uRLLength = 0;
            // Initialization of List object for field uRLData
            this.uRLData = new BoundedList<byte>(typeof(byte), 100, 100);
            this.port = 0;
            this.deviceNameLength = 0;
            // Initialization of List object for field deviceName
            this.deviceName = new BoundedList<byte>(typeof(byte), 32, 32);
            this.deviceSecretLength = 0;
            // Initialization of List object for field deviceSecret
            this.deviceSecret = new BoundedList<byte>(typeof(byte), 32, 32);
            // Initialization of List object for field productKey
            this.productKey = new BoundedList<byte>(typeof(byte), 16, 16);
            base.Leaf = NetworkManagementLeaf.GetDeviceServerParameter;
        }
        
        /// <summary>
        /// Runs the default constructor first so the bounded lists exist. Scalars then go through
        /// their setters, so each value that differs from the default raises PropertyChanged. Each
        /// list argument is handed to ListOps.SetEntries together with the list this() created, so
        /// the field keeps that same list object.
        /// </summary>
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter(AcmReturnCode returnCode, byte uRLLength, System.Collections.Generic.IEnumerable<byte> uRLData, System.UInt16 port, byte deviceNameLength, System.Collections.Generic.IEnumerable<byte> deviceName, byte deviceSecretLength, System.Collections.Generic.IEnumerable<byte> deviceSecret, System.Collections.Generic.IEnumerable<byte> productKey) : 
                this()
        {
            this.ReturnCode = returnCode;
            this.URLLength = uRLLength;
            ListOps.SetEntries(URLData, uRLData);
            this.Port = port;
            this.DeviceNameLength = deviceNameLength;
            ListOps.SetEntries(DeviceName, deviceName);
            this.DeviceSecretLength = deviceSecretLength;
            ListOps.SetEntries(DeviceSecret, deviceSecret);
            ListOps.SetEntries(ProductKey, productKey);
        }
        
        // Field: ReturnCode (From Classifier)
        // Description: Return Code
        // ID: None
        // String Format: None
        public AcmReturnCode ReturnCode
        {
          get
          {
            return this.returnCode;
          }
          set
          {
            // An equal value returns early, so a no-op assignment raises no PropertyChanged; the
            // other scalar setters follow the same pattern.
            if (value == this.ReturnCode)
            {
              return;
            }
            
            this.returnCode = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
          }
        }
        
        
        
        // Field: URLLength (From Classifier)
        // Description: URL length
        // ID: None
        // String Format: None
        public byte URLLength
        {
          get
          {
            return this.uRLLength;
          }
          set
          {
            if (value == this.URLLength)
            {
              return;
            }
            
            this.uRLLength = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("URLLength"));
          }
        }
        
        
        
        // Field: URLData (From Classifier)
        // Description: URL Data
        // ID: None
        // String Format: None
        public IList<byte> URLData
        {
          get
          {
            return this.uRLData;
          }
          set
          {
            // Assigning the list already held returns before the null and count checks, so it
            // never throws. Any other list must be non-null and hold exactly 100 items. It is
            // stored by reference, so later edits the caller makes to it show up here.
            if (ReferenceEquals(value, this.URLData))
            {
              return;
            }
            
            if (value == null)
            {
              throw new ArgumentNullException();
            }
            if (!(value.Count == 100))
            {
              throw new ArgumentException("List count must be fixed size of 100");
            }
            
            
            this.uRLData = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("URLData"));
          }
        }
        
        
        
        // Field: Port (From Classifier)
        // Description: Port
        // ID: None
        // String Format: None
        public System.UInt16 Port
        {
          get
          {
            return this.port;
          }
          set
          {
            if (value == this.Port)
            {
              return;
            }
            
            this.port = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
          }
        }
        
        
        
        // Field: DeviceNameLength (From Classifier)
        // Description: Device Name Length
        // ID: None
        // String Format: None
        public byte DeviceNameLength
        {
          get
          {
            return this.deviceNameLength;
          }
          set
          {
            if (value == this.DeviceNameLength)
            {
              return;
            }
            
            this.deviceNameLength = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceNameLength"));
          }
        }
        
        
        
        // Field: DeviceName (From Classifier)
        // Description: Device Name
        // ID: None
        // String Format: None
        public IList<byte> DeviceName
        {
          get
          {
            return this.deviceName;
          }
          set
          {
            if (ReferenceEquals(value, this.DeviceName))
            {
              return;
            }
            
            if (value == null)
            {
              throw new ArgumentNullException();
            }
            // Same rule as URLData, with a required count of 32.
            if (!(value.Count == 32))
            {
              throw new ArgumentException("List count must be fixed size of 32");
            }
            
            
            this.deviceName = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceName"));
          }
        }
        
        
        
        // Field: DeviceSecretLength (From Classifier)
        // Description: Device Secret Length
        // ID: None
        // String Format: None
        public byte DeviceSecretLength
        {
          get
          {
            return this.deviceSecretLength;
          }
          set
          {
            if (value == this.DeviceSecretLength)
            {
              return;
            }
            
            this.deviceSecretLength = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceSecretLength"));
          }
        }
        
        
        
        // Field: DeviceSecret (From Classifier)
        // Description: Device Secret
        // ID: None
        // String Format: None
        public IList<byte> DeviceSecret
        {
          get
          {
            return this.deviceSecret;
          }
          set
          {
            if (ReferenceEquals(value, this.DeviceSecret))
            {
              return;
            }
            
            if (value == null)
            {
              throw new ArgumentNullException();
            }
            // Same rule as URLData, with a required count of 32.
            if (!(value.Count == 32))
            {
              throw new ArgumentException("List count must be fixed size of 32");
            }
            
            
            this.deviceSecret = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("DeviceSecret"));
          }
        }
        
        
        
        // Field: ProductKey (From Classifier)
        // Description: Product Key
        // ID: None
        // String Format: None
        public IList<byte> ProductKey
        {
          get
          {
            return this.productKey;
          }
          set
          {
            if (ReferenceEquals(value, this.ProductKey))
            {
              return;
            }
            
            if (value == null)
            {
              throw new ArgumentNullException();
            }
            // Same rule as URLData, with a required count of 16.
            if (!(value.Count == 16))
            {
              throw new ArgumentException("List count must be fixed size of 16");
            }
            
            
            this.productKey = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ProductKey"));
          }
        }
        
        
        /// <summary>
        /// The classifier is fixed: setting GetDeviceServerParameter does nothing, and any other
        /// leaf throws. An instance can therefore never be retagged as a different leaf.
        /// </summary>
        public override NetworkManagementLeaf Leaf
        {
          get
          {
            return base.Leaf;
          }
          set
          {
            if (!(value == NetworkManagementLeaf.GetDeviceServerParameter))
            {
              throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetDeviceServerParameter");
            }
          }
        }

        
        /// <summary>
        /// A null other gives false. Otherwise the base part is compared first, then each field in
        /// wire order, stopping at the first difference. Lists are compared element by element with
        /// SequenceEqual, so two distinct list objects holding the same bytes in the same order
        /// count as equal.
        /// </summary>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeGetDeviceServerParameter other)
        {
            if((object)other == null)
            {
                return false;
            }

            return  
            base.Equals(other) 
            && 
            this.ReturnCode.Equals(other.ReturnCode) 
            && 
            (this.URLLength.Equals(other.URLLength) && System.Linq.Enumerable.SequenceEqual(URLData, other.URLData))
            && 
            this.Port.Equals(other.Port) 
            && 
            (this.DeviceNameLength.Equals(other.DeviceNameLength) && System.Linq.Enumerable.SequenceEqual(DeviceName, other.DeviceName))
            && 
            (this.DeviceSecretLength.Equals(other.DeviceSecretLength) && System.Linq.Enumerable.SequenceEqual(DeviceSecret, other.DeviceSecret))
            && 
            System.Linq.Enumerable.SequenceEqual(ProductKey, other.ProductKey);
        }
        
        /// <summary>
        /// Accepts any instance whose runtime type is this class or derives from it, and hands it
        /// to the typed overload. Null or any other leaf attribute type gives false.
        /// </summary>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            if(other != null && typeof(NetworkManagementResponseLeafAttributeGetDeviceServerParameter).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeGetDeviceServerParameter)other);
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Writes the base part first, then the fields in exactly the order UnpackClassifiedFields
        /// reads them; changing either order alone breaks round-tripping. Each list is written in
        /// full by its Count, whatever its length byte says.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)ReturnCode);
            writer.Write(URLLength);
            for (int i = 0; i < URLData.Count; ++i)
            {
                writer.Write(URLData[i]);
            }
            writer.Write(Port);
            writer.Write(DeviceNameLength);
            for (int i = 0; i < DeviceName.Count; ++i)
            {
                writer.Write(DeviceName[i]);
            }
            writer.Write(DeviceSecretLength);
            for (int i = 0; i < DeviceSecret.Count; ++i)
            {
                writer.Write(DeviceSecret[i]);
            }
            for (int i = 0; i < ProductKey.Count; ++i)
            {
                writer.Write(ProductKey[i]);
            }
        }
        
        /// <summary>
        /// Builds a fresh instance and assigns every field through its setter. Each list is
        /// replaced by the result of ListOps.Clone, which must pass the same exact-count check or
        /// the setter throws.
        /// </summary>
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter CloneSpecific()
        {
            NetworkManagementResponseLeafAttributeGetDeviceServerParameter result = new NetworkManagementResponseLeafAttributeGetDeviceServerParameter();
            result.ReturnCode = this.ReturnCode;
            result.URLLength = this.URLLength;
            result.URLData = ListOps.Clone(URLData);
            result.Port = this.Port;
            result.DeviceNameLength = this.DeviceNameLength;
            result.DeviceName = ListOps.Clone(DeviceName);
            result.DeviceSecretLength = this.DeviceSecretLength;
            result.DeviceSecret = ListOps.Clone(DeviceSecret);
            result.ProductKey = ListOps.Clone(ProductKey);
            return result;
        }
        
        /// <summary>
        /// Fixed because every field has a fixed wire size: 1 return code + 1 URLLength + 100
        /// URLData + 2 Port + 1 DeviceNameLength + 32 DeviceName + 1 DeviceSecretLength + 32
        /// DeviceSecret + 16 ProductKey = 186. This holds while the lists keep the counts their
        /// setters enforce, and it must change with Pack and unpack if a field is added or resized.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 186; // bytes
        }

        /// <summary>
        /// Explicit interface member that forwards to the base class's GetByteLength.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        /// <summary>
        /// Writes the base description first, then one labelled entry per field in wire order. The
        /// labels match the display names the field descriptors below register.
        /// </summary>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
            PrintableBase.PrintField("URL length", URLLength, builder, indent);
            PrintableBase.PrintField("URL Data", URLData, builder, indent);
            PrintableBase.PrintField("Port", Port, builder, indent);
            PrintableBase.PrintField("Device Name Length", DeviceNameLength, builder, indent);
            PrintableBase.PrintField("Device Name", DeviceName, builder, indent);
            PrintableBase.PrintField("Device Secret Length", DeviceSecretLength, builder, indent);
            PrintableBase.PrintField("Device Secret", DeviceSecret, builder, indent);
            PrintableBase.PrintField("Product Key", ProductKey, builder, indent);
        }
        
        /// <summary>
        /// Reads the fields that follow the base part, in Pack's order. Each field has its own try
        /// block, and any exception is passed to the unpacker with that field's name and the
        /// reader's underlying stream. The unpacker's Result is what this method returns.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            
            try
            {
                // Any byte value is cast to AcmReturnCode exactly as read.
                this.ReturnCode = (AcmReturnCode)reader.ReadByte();
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "ReturnCode", reader.BaseStream);
            }
            
            try
            {
                this.URLLength = reader.ReadByte();
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "URLLength", reader.BaseStream);
            }
            
            try
            {
                // The list is filled element by element in place, so the list object is kept and
                // no PropertyChanged is raised for it. The number of bytes read is the list's
                // Count (100 here), not URLLength.
                for(int i = 0; i < URLData.Count; ++i)
                {
                    URLData[i] = reader.ReadByte();
                }
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "URLData", reader.BaseStream);
            }
            
            try
            {
                this.Port = reader.ReadUInt16();
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "Port", reader.BaseStream);
            }
            
            try
            {
                this.DeviceNameLength = reader.ReadByte();
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "DeviceNameLength", reader.BaseStream);
            }
            
            try
            {
                // As with URLData, Count (32) decides how many bytes are read, and
                // DeviceNameLength does not.
                for(int i = 0; i < DeviceName.Count; ++i)
                {
                    DeviceName[i] = reader.ReadByte();
                }
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "DeviceName", reader.BaseStream);
            }
            
            try
            {
                this.DeviceSecretLength = reader.ReadByte();
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "DeviceSecretLength", reader.BaseStream);
            }
            
            try
            {
                for(int i = 0; i < DeviceSecret.Count; ++i)
                {
                    DeviceSecret[i] = reader.ReadByte();
                }
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "DeviceSecret", reader.BaseStream);
            }
            
            try
            {
                // The last 16 bytes; if the stream runs short, this is the field named in the
                // handled exception.
                for(int i = 0; i < ProductKey.Count; ++i)
                {
                    ProductKey[i] = reader.ReadByte();
                }
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "ProductKey", reader.BaseStream);
            }
            

            return unpacker.Result;
        }
        
        /// <summary>
        /// Object-typed clone required by the base contract; it returns the result of
        /// CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    /// <summary>
    /// Registers the structure under its code name and display name, and supplies its field
    /// descriptors.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeGetDeviceServerParameter_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public _NetworkManagementResponseLeafAttributeGetDeviceServerParameter_Descriptor() : 
                base("NetworkManagementResponseLeafAttributeGetDeviceServerParameter", "Network Management Response Leaf Attribute Get Device Server Parameter", "", null)
        {
        }
        
        /// <summary>
        /// Returns a new array on each call, with one descriptor per property in wire order.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_ReturnCodeFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_URLLengthFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_URLDataFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_PortFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceNameLengthFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceNameFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceSecretLengthFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceSecretFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetDeviceServerParameter_ProductKeyFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// The field descriptors read and write through the public properties. SetValue therefore gets
    /// the same equality short-circuit and change notification, and for list fields the same null
    /// and count checks.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.ReturnCode;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_URLLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_URLLengthFieldDescriptor() : 
                base("URLLength", "URL length", "")
        {
        }

        public override byte GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.URLLength;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, byte value)
        {
            parent.URLLength = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_URLDataFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_URLDataFieldDescriptor() : 
                base("URLData", "URL Data", "")
        {
        }

        /// <summary>
        /// Reports 100 as both list bounds, the same fixed count the URLData setter enforces.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<System.Byte>(100, 100, null, null);
        }

        public override System.Collections.Generic.IList<byte> GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.URLData;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, System.Collections.Generic.IList<byte> value)
        {
            parent.URLData = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_PortFieldDescriptor : FieldDescriptor<System.UInt16, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_PortFieldDescriptor() : 
                base("Port", "Port", "")
        {
        }

        public override System.UInt16 GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.Port;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, System.UInt16 value)
        {
            parent.Port = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceNameLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceNameLengthFieldDescriptor() : 
                base("DeviceNameLength", "Device Name Length", "")
        {
        }

        public override byte GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.DeviceNameLength;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, byte value)
        {
            parent.DeviceNameLength = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceNameFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceNameFieldDescriptor() : 
                base("DeviceName", "Device Name", "")
        {
        }

        /// <summary>
        /// Reports 32 as both list bounds, the count the DeviceName setter enforces.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<System.Byte>(32, 32, null, null);
        }

        public override System.Collections.Generic.IList<byte> GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.DeviceName;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, System.Collections.Generic.IList<byte> value)
        {
            parent.DeviceName = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceSecretLengthFieldDescriptor : FieldDescriptor<byte, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceSecretLengthFieldDescriptor() : 
                base("DeviceSecretLength", "Device Secret Length", "")
        {
        }

        public override byte GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.DeviceSecretLength;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, byte value)
        {
            parent.DeviceSecretLength = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceSecretFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_DeviceSecretFieldDescriptor() : 
                base("DeviceSecret", "Device Secret", "")
        {
        }

        /// <summary>
        /// Reports 32 as both list bounds, the count the DeviceSecret setter enforces.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<System.Byte>(32, 32, null, null);
        }

        public override System.Collections.Generic.IList<byte> GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.DeviceSecret;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, System.Collections.Generic.IList<byte> value)
        {
            parent.DeviceSecret = value;
        }
    }
    
    internal class NetworkManagementResponseLeafAttributeGetDeviceServerParameter_ProductKeyFieldDescriptor : FieldDescriptor<System.Collections.Generic.IList<byte>, NetworkManagementResponseLeafAttributeGetDeviceServerParameter>
    {
        public NetworkManagementResponseLeafAttributeGetDeviceServerParameter_ProductKeyFieldDescriptor() : 
                base("ProductKey", "Product Key", "")
        {
        }

        /// <summary>
        /// Reports 16 as both list bounds, the count the ProductKey setter enforces.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<System.Byte>(16, 16, null, null);
        }

        public override System.Collections.Generic.IList<byte> GetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent)
        {
            return parent.ProductKey;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetDeviceServerParameter parent, System.Collections.Generic.IList<byte> value)
        {
            parent.ProductKey = value;
        }
    }
}
