/*
 * ServiceRecord holds a two-byte UUID list and two 16-bit handles, and each setter raises
 * PropertyChanged only when the value actually changes. Pack and ValidatedUnpack handle the fields
 * in the same order: UUID bytes, StartHandle, then EndHandle. Unpack writes the UUID bytes into
 * the existing list, so the list's count decides how many bytes are read. The internal descriptor
 * classes expose the same three fields by name to the framework through get and set accessors that
 * route through the public properties, so the setter checks and change events still apply.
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
    /// Service record
    /// </summary>
    public class ServiceRecord
        : PackableNotifyBase
        , ICloneable
        , IHasByteLength
        , IEquatable<ServiceRecord>
    {
        /// <summary>
        /// The setter rejects any list whose count is not 2, and Pack, ValidatedUnpack and Equals
        /// all walk this list by its count.
        /// </summary>
        private IList<Byte> serviceUuid;
        private UInt16 startHandle;
        private UInt16 endHandle;

        /// <summary>
        /// Initializes a new instance of the ServiceRecord class
        /// </summary>
        public ServiceRecord()
        {
            serviceUuid = new BoundedList<Byte>(typeof(Byte), 2, 2);
            startHandle = 0;
            endHandle = 0;
        }

        /// <summary>
        /// Initializes a new instance of the ServiceRecord class
        /// </summary>
        public ServiceRecord(IEnumerable<Byte> serviceUuid,
            UInt16 startHandle,
            UInt16 endHandle) : this()
        {
            // Entries go through ListOps.SetEntries on the list built by this(), not through the
            // ServiceUuid setter, so the setter's null and count checks do not run on this path.
            ListOps.SetEntries(this.ServiceUuid, serviceUuid);
            this.StartHandle = startHandle;
            this.EndHandle = endHandle;
        }
        

        public IList<Byte> ServiceUuid
        {
            get
            {
                return this.serviceUuid;
            }
            set
            {
                // This is a reference comparison: assigning the same list instance returns before
                // the null and count checks, while a different list with equal bytes is stored and
                // still raises the event.
                if (value == this.ServiceUuid)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.Count != 2)
                {
                    throw new ArgumentException("List count must be fixed size of 2");
                }
                this.serviceUuid = value;
                // The event is raised only after the new list is stored and has passed both
                // checks.
                this.OnPropertyChanged(new PropertyChangedEventArgs ("ServiceUuid"));
            }
        }
        
        /// <summary>
        /// Start Handle of the service
        /// </summary>
        public UInt16 StartHandle
        {
            get
            {
                return this.startHandle;
            }
            set
            {
                if (value == this.StartHandle)
                {
                    return;
                }
                this.startHandle = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs ("StartHandle"));
            }
        }
        
        /// <summary>
        /// End Handle of the service
        /// </summary>
        public UInt16 EndHandle
        {
            get
            {
                return this.endHandle;
            }
            set
            {
                if (value == this.EndHandle)
                {
                    return;
                }
                this.endHandle = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs ("EndHandle"));
            }
        }
        
        /// <summary>
        /// Check for equality between this instance and other
        /// </summary>
        public virtual bool Equals(ServiceRecord other)
        {
            if (other == null)
            {
                return false;
            }
            // UUID bytes are compared element by element with SequenceEqual, and the handles are
            // compared by value, so two records with different list instances holding the same
            // bytes are equal.
            return this.ServiceUuid.SequenceEqual(other.ServiceUuid) &&
                this.StartHandle.Equals(other.StartHandle) &&
                this.EndHandle.Equals(other.EndHandle);
        }
        
        
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Output order is fixed as UUID bytes, StartHandle, EndHandle; with the little-endian
            // order from GetEndianness, UUID {0x00,0x18}, start 1 and end 5 give 00 18 01 00 05
            // 00.
            for (Int32 i0 = 0; i0 < this.ServiceUuid.Count; i0++)
            {
                writer.Write(this.ServiceUuid[i0]);
            }
            writer.Write(this.StartHandle);
            writer.Write(this.EndHandle);
        }
        
        /// <summary>
        /// Clone this instance
        /// </summary>
        /// <remarks>
        /// Excludes any data added after unpack
        /// </remarks>
        public ServiceRecord Clone()
        {
            ServiceRecord result = new ServiceRecord();
            // The copy goes through the ServiceUuid setter, so it is subject to the setter's
            // checks, including the count of 2.
            result.ServiceUuid = ListOps.Clone(this.ServiceUuid);
            result.StartHandle = this.StartHandle;
            result.EndHandle = this.EndHandle;
            return result;
        }
        
        /// <summary>
        /// Return the number of bytes the instance will take when packed
        /// </summary>
        public Int32 GetByteLength()
        {
            // The length is a constant 6: two UUID bytes, then two bytes for each handle, whatever
            // the list currently holds.
            Int32 length = 0;
            length += 2;
            length += 2;
            length += 2;
            return length;
        }
        
        Int32 IHasByteLength.IGetByteLength()
        {
            return this.GetByteLength();
        }
        
        public override void WriteDescription(StringBuilder builder, String indent)
        {
            // The UUID uses display mode Begin and the handles use Normal, matching the
            // DisplayMode the UUID field descriptor reports.
            PrintableBase.PrintField("Service UUID", this.ServiceUuid, builder, indent, FieldDisplayMode.Begin);
            PrintableBase.PrintField("Start Handle", this.StartHandle, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("End Handle", this.EndHandle, builder, indent, FieldDisplayMode.Normal);
        }
        
        protected override Endianness GetEndianness()
        {
            return Endianness.LittleEndian;
        }
        
        public override ValidatedUnpackResult ValidatedUnpack(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            try
            {
                // Each field is read in its own try block, so a read failure is passed to
                // HandleException with that field's name and the stream, and the result collects
                // these outcomes.
                for (Int32 i2 = 0; i2 < this.ServiceUuid.Count; i2++)
                {
                    // Bytes are stored through the list indexer, so no PropertyChanged event is
                    // raised for ServiceUuid during unpack.
                    this.ServiceUuid[i2] = reader.ReadByte();
                }
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "ServiceUuid", reader.BaseStream);
            }
            try
            {
                this.StartHandle = reader.ReadUInt16();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "StartHandle", reader.BaseStream);
            }
            try
            {
                this.EndHandle = reader.ReadUInt16();
            }
            catch (System.Exception e)
            {
                unpacker.HandleException(e, "EndHandle", reader.BaseStream);
            }
            return unpacker.Result;
        }
        
        Object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
    
    
    /// <summary>
    /// Lists the three fields in the same order that Pack writes them.
    /// </summary>
    internal class _ServiceRecord_Descriptor
        : StructureDescriptor<ServiceRecord>
    {
        public _ServiceRecord_Descriptor()
            : base("ServiceRecord", "Service Record", "", null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                    new ServiceRecord_ServiceUuidFieldDescriptor(),
                    new ServiceRecord_StartHandleFieldDescriptor(),
                    new ServiceRecord_EndHandleFieldDescriptor()};
        }
    }
    
    internal class ServiceRecord_ServiceUuidFieldDescriptor
        : FieldDescriptor<IList<Byte>, ServiceRecord>
    {
        public ServiceRecord_ServiceUuidFieldDescriptor()
            : base("ServiceUuid", "Service UUID", "")
        {
        }
        
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.Begin;
            }
        }
        public override IListFieldInfo GetListInfo()
        {
            // The list bounds 2 and 2 match the arguments used for the BoundedList in the
            // ServiceRecord constructor.
            return new ListFieldInfo<Byte>(2, 2, null, null);
        }
        public override IList<Byte> GetValue(ServiceRecord parent)
        {
            return parent.ServiceUuid;
        }
        public override void SetValue(ServiceRecord parent, IList<Byte> value)
        {
            // Routes through the property setter, so a list whose count is not 2 throws here as
            // well.
            parent.ServiceUuid = value;
        }
    }
    
    internal class ServiceRecord_StartHandleFieldDescriptor
        : FieldDescriptor<UInt16, ServiceRecord>
    {
        public ServiceRecord_StartHandleFieldDescriptor()
            : base("StartHandle", "Start Handle", "")
        {
        }
        
        public override UInt16 GetValue(ServiceRecord parent)
        {
            return parent.StartHandle;
        }
        public override void SetValue(ServiceRecord parent, UInt16 value)
        {
            parent.StartHandle = value;
        }
    }
    
    internal class ServiceRecord_EndHandleFieldDescriptor
        : FieldDescriptor<UInt16, ServiceRecord>
    {
        public ServiceRecord_EndHandleFieldDescriptor()
            : base("EndHandle", "End Handle", "")
        {
        }
        
        public override UInt16 GetValue(ServiceRecord parent)
        {
            return parent.EndHandle;
        }
        public override void SetValue(ServiceRecord parent, UInt16 value)
        {
            parent.EndHandle = value;
        }
    }
}
