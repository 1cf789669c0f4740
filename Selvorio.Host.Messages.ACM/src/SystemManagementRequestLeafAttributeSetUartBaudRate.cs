using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    //--------------------------------------------------------------------------
    /// <summary>
    /// <para> Description: BaudRate.
    /// </para>
    /// </summary>
    public class SystemManagementRequestLeafAttributeSetUartBaudRate
        : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSetUartBaudRate>,
          IHasByteLength
    {
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetUartBaudRate() : base()
        {
            // Set on the field so construction raises no PropertyChanged; 0 is only a default and
            // nothing rejects it.
            this.uartBaudRate = 0;
            // Stored through the base setter; the Leaf override only checks that the value is
            // SetUartBaudRate.
            base.Leaf = SystemManagementLeaf.SetUartBaudRate;
        }

        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetUartBaudRate(UInt32 uartBaudRate) : this()
        {
            // Stored as given; no list of standard rates is enforced, so any UInt32 passes.
            this.UartBaudRate = uartBaudRate;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Uart Baud Rate.
        /// </summary>
        UInt32 uartBaudRate;
        /// <summary>
        /// An equal value returns early and raises nothing.
        /// </summary>
        public UInt32 UartBaudRate { get { return uartBaudRate; } set { if (value == this.UartBaudRate) return; uartBaudRate = value; OnPropertyChanged(new PropertyChangedEventArgs("UartBaudRate")); } }
        //----------------------------------------------------------------------
        public override SystemManagementLeaf Leaf
        {
            get { return base.Leaf; }

            // Validation only: SetUartBaudRate is accepted without being stored, and any other
            // value throws.
            set
            {
                if (value != SystemManagementLeaf.SetUartBaudRate)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetUartBaudRate");
            }
        }//end property Leaf
        //----------------------------------------------------------------------
        public virtual bool Equals(SystemManagementRequestLeafAttributeSetUartBaudRate other)
        {
            if (other == null) return false;

            return  base.Equals(other)
                    && this.UartBaudRate.Equals(other.UartBaudRate);
        }

        //----------------------------------------------------------------------
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Subclasses also pass IsAssignableFrom; other attribute types are never equal.
            if (other != null &&
                typeof(SystemManagementRequestLeafAttributeSetUartBaudRate).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SystemManagementRequestLeafAttributeSetUartBaudRate)other);
            }
            else
            {
                return false;
            }
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Packs this instance
        /// and all of its members into the given <see cref="System.IO.Stream"/>
        /// using the given <see cref="System.IO.BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The binary writer to use to write into
        /// the given stream.</param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // Written as a 4-byte UInt32 in whatever byte order the writer uses, which must match
            // ReadUInt32 in UnpackClassifiedFields.
            writer.Write(this.UartBaudRate);
        }//end Pack
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetUartBaudRate CloneSpecific()
        {
            SystemManagementRequestLeafAttributeSetUartBaudRate clone = new SystemManagementRequestLeafAttributeSetUartBaudRate();
            clone.UartBaudRate = this.UartBaudRate;
            return clone;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Gets BL length of the class.
        /// </summary>
        /// <returns>length</returns>
        protected override int GetSpecificByteLength()
        {
            // 4 bytes for the single UInt32; a rate of 115200 still takes all 4 bytes.
            return 4;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Interface explicit implementation to get the dynamic byte length of this type.
        /// </summary>
        /// <returns>The byte length value packed 
        /// as big-endian in network byte order in BL field</returns>
        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// Writes the description into the given <see cref="StringBuilder"/>
        /// </summary>
        /// <param name="builder">The <see cref="StringBuilder"/> to write into</param>
        /// <param name="indent">This indent string must be applied at the begining of 
        /// each line of the description.</param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
            PrintField("Uart Baud Rate", this.UartBaudRate, builder, indent);
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// <para>Description: 
        /// This method unpacks the fields of this instance
        /// from the given binary array starting at the givem
        /// starting position, assuming this instance is of
        /// the given version.
        /// </para>
        /// <para>Context: Called directly by base class.</para>
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            var unpacker = new PackableBase.Unpacker();
            // A read failure is handed to the unpacker under "UartBaudRate".
            try { this.UartBaudRate = reader.ReadUInt32(); }
            catch (Exception x) { unpacker.HandleException(x, "UartBaudRate", reader.BaseStream); }

            return unpacker.Result;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// This method creates a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance identical to this, not null.</returns>
        public override Object Clone()
        {
            // Only UartBaudRate is copied; Leaf is set by the new instance's constructor.
            return this.CloneSpecific();
        }
    }//end class
}//end namespace
