/*
 * Models the GetSocketName network management response leaf attribute: a return code, an IpAddress
 * and a port, packed after the base part. The default constructor fixes the leaf classifier and
 * creates a default-constructed IpAddress, so IP holds an object from the start. Pack and
 * UnpackClassifiedFields write and read the three fields in the same order, and IP packs and
 * unpacks itself. Equality, cloning and description follow that same field order, and the
 * descriptor classes expose each field through its property.
 */
using System;
using System.ComponentModel;
using System.Text;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The payload after the base part is a return code byte, the IP's own packed bytes and a
    /// two-byte port.
    /// </summary>
    public class NetworkManagementResponseLeafAttributeGetSocketName : NetworkManagementResponseLeafAttribute, IEquatable<NetworkManagementResponseLeafAttributeGetSocketName>, IHasByteLength
    {
        
        private AcmReturnCode returnCode;
        
        /// <summary>
        /// Never null once constructed: the default constructor creates one, and the setter rejects
        /// null. UnpackClassifiedFields fills this object in place, so an IpAddress passed to the
        /// constructor or the setter is itself overwritten by a later unpack.
        /// </summary>
        private IpAddress iP;
        
        private System.UInt16 port;
        
        /// <summary>
        /// base.Leaf is set directly, because the overridden Leaf setter stores nothing.
        /// </summary>
        public NetworkManagementResponseLeafAttributeGetSocketName()
        {
            this.returnCode = AcmReturnCode.Success;
            this.iP = new IpAddress();
            this.port = 0;
            base.Leaf = NetworkManagementLeaf.GetSocketName;
        }
        
        /// <summary>
        /// Runs this() first, then assigns through the setters. A null iP therefore throws
        /// ArgumentNullException, and the given IpAddress is kept by reference.
        /// </summary>
        public NetworkManagementResponseLeafAttributeGetSocketName(AcmReturnCode returnCode, IpAddress iP, System.UInt16 port) : 
                this()
        {
            this.ReturnCode = returnCode;
            this.IP = iP;
            this.Port = port;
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
            if (value == this.ReturnCode)
            {
              return;
            }
            
            this.returnCode = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("ReturnCode"));
          }
        }
        
        
        
        // Field: IP (From Classifier)
        // Description: IP
        // ID: None
        // String Format: None
        public IpAddress IP
        {
          get
          {
            return this.iP;
          }
          set
          {
            // On IpAddress, == compares references unless that type defines its own operator. An
            // equal value returns early; a null value reaches the null check and throws.
            if (value == this.IP)
            {
              return;
            }
            
            if (value == null)
            {
              throw new ArgumentNullException();
            }
            
            
            this.iP = value;
            this.OnPropertyChanged(new PropertyChangedEventArgs("IP"));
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
        
        
        /// <summary>
        /// The classifier is fixed: setting GetSocketName does nothing, and any other leaf throws.
        /// </summary>
        public override NetworkManagementLeaf Leaf
        {
          get
          {
            return base.Leaf;
          }
          set
          {
            if (!(value == NetworkManagementLeaf.GetSocketName))
            {
              throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetSocketName");
            }
          }
        }

        
        /// <summary>
        /// A null other gives false. Otherwise the base part is compared, then ReturnCode, then IP
        /// by IpAddress's own Equals, then Port, stopping at the first difference.
        /// </summary>
        public virtual bool Equals(NetworkManagementResponseLeafAttributeGetSocketName other)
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
            this.IP.Equals(other.IP)
            && 
            this.Port.Equals(other.Port);
        }
        
        /// <summary>
        /// Only this class or a subclass reaches the typed comparison; null or any other leaf
        /// attribute type gives false.
        /// </summary>
        public override bool Equals(NetworkManagementResponseLeafAttribute other)
        {
            if(other != null && typeof(NetworkManagementResponseLeafAttributeGetSocketName).IsAssignableFrom(other.GetType()))
            {
                return Equals((NetworkManagementResponseLeafAttributeGetSocketName)other);
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// IP packs itself between the return code byte and the port, mirroring the order
        /// UnpackClassifiedFields reads them.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)ReturnCode);
            IP.Pack(writer);
            writer.Write(Port);
        }
        
        /// <summary>
        /// Builds a fresh instance through the setters; IP receives IP.Clone() rather than this.IP.
        /// </summary>
        public NetworkManagementResponseLeafAttributeGetSocketName CloneSpecific()
        {
            NetworkManagementResponseLeafAttributeGetSocketName result = new NetworkManagementResponseLeafAttributeGetSocketName();
            result.ReturnCode = this.ReturnCode;
            result.IP = this.IP.Clone();
            result.Port = this.Port;
            return result;
        }
        
        /// <summary>
        /// Of the 7 bytes, 1 is the return code and 2 the port, leaving 4 for IP.Pack to write if
        /// this total is to match what Pack produces.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 7; // bytes
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Return Code", ReturnCode, builder, indent);
            PrintableBase.PrintField("IP", IP, builder, indent);
            PrintableBase.PrintField("Port", Port, builder, indent);
        }
        
        /// <summary>
        /// Reads the fields after the base part in Pack's order. Each field has its own try block
        /// that passes any exception to the unpacker with the field's name and the reader's stream,
        /// and the unpacker's Result is returned.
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
                // IP.Unpack overwrites the existing IpAddress without going through the IP setter,
                // so no PropertyChanged is raised for IP.
                IP.Unpack(reader);
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "IP", reader.BaseStream);
            }
            
            try
            {
                this.Port = reader.ReadUInt16();
            }
            catch(Exception ex)
            {
                unpacker.HandleException(ex, "Port", reader.BaseStream);
            }
            

            return unpacker.Result;
        }
        
        /// <summary>
        /// Object-typed clone for the base contract; it returns the result of CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    
    /// <summary>
    /// Registers the structure by code name and display name, and supplies its three field
    /// descriptors.
    /// </summary>
    internal class _NetworkManagementResponseLeafAttributeGetSocketName_Descriptor : StructureDescriptor<NetworkManagementResponseLeafAttributeGetSocketName>
    {
        public _NetworkManagementResponseLeafAttributeGetSocketName_Descriptor() : 
                base("NetworkManagementResponseLeafAttributeGetSocketName", "Network Management Response Leaf Attribute Get Socket Name", "", null)
        {
        }
        
        /// <summary>
        /// Returns a new array on each call, in wire order.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            { 
                new NetworkManagementResponseLeafAttributeGetSocketName_ReturnCodeFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetSocketName_IPFieldDescriptor(), 
                new NetworkManagementResponseLeafAttributeGetSocketName_PortFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Gets and sets go through the ReturnCode property, so setting keeps its equality
    /// short-circuit and change notification.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeGetSocketName_ReturnCodeFieldDescriptor : FieldDescriptor<AcmReturnCode, NetworkManagementResponseLeafAttributeGetSocketName>
    {
        public NetworkManagementResponseLeafAttributeGetSocketName_ReturnCodeFieldDescriptor() : 
                base("ReturnCode", "Return Code", "")
        {
        }

        public override AcmReturnCode GetValue(NetworkManagementResponseLeafAttributeGetSocketName parent)
        {
            return parent.ReturnCode;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketName parent, AcmReturnCode value)
        {
            parent.ReturnCode = value;
        }
    }
    
    /// <summary>
    /// SetValue goes through the IP setter, so a null value throws ArgumentNullException and any
    /// other value is stored by reference.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeGetSocketName_IPFieldDescriptor : FieldDescriptor<Utilities.IpAddress, NetworkManagementResponseLeafAttributeGetSocketName>
    {
        public NetworkManagementResponseLeafAttributeGetSocketName_IPFieldDescriptor() : 
                base("IP", "IP", "")
        {
        }

        public override Utilities.IpAddress GetValue(NetworkManagementResponseLeafAttributeGetSocketName parent)
        {
            return parent.IP;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketName parent, Utilities.IpAddress value)
        {
            parent.IP = value;
        }
    }
    
    /// <summary>
    /// Gets and sets go through the Port property, with the same change notification as direct
    /// assignment.
    /// </summary>
    internal class NetworkManagementResponseLeafAttributeGetSocketName_PortFieldDescriptor : FieldDescriptor<System.UInt16, NetworkManagementResponseLeafAttributeGetSocketName>
    {
        public NetworkManagementResponseLeafAttributeGetSocketName_PortFieldDescriptor() : 
                base("Port", "Port", "")
        {
        }

        public override System.UInt16 GetValue(NetworkManagementResponseLeafAttributeGetSocketName parent)
        {
            return parent.Port;
        }


        public override void SetValue(NetworkManagementResponseLeafAttributeGetSocketName parent, System.UInt16 value)
        {
            parent.Port = value;
        }
    }
}
