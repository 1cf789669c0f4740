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
    /// <para> Description: The System Management Request Leaf Attribute Set Power Save Configuration message.
    /// </para>
    /// </summary>
    public class SystemManagementRequestLeafAttributeSetPowerSaveConfiguration
        : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSetPowerSaveConfiguration>,
          IHasByteLength
    {
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration() : base()
        {
            // Fields are set directly so construction raises no PropertyChanged; power saving
            // starts Disabled with every byte at 0.
            this.powerSaveStatus = AcmPowerSaveMode.Disabled;
            this.timeToSleep = 0;
            this.statusGpio = 0;
            this.setGpio = 0;
            // Stored through the base setter; the Leaf override only checks that the value is
            // SetPowerSaveConfiguration.
            base.Leaf = SystemManagementLeaf.SetPowerSaveConfiguration;
        }

        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration(AcmPowerSaveMode powerSaveStatus,
            byte timeToSleep,
            byte statusGpio,
            byte setGpio) : this()
        {
            // These setters run after the this() defaults, so only values that differ from the
            // defaults raise PropertyChanged.
            this.PowerSaveStatus = powerSaveStatus;
            this.TimeToSleep = timeToSleep;
            this.StatusGpio = statusGpio;
            this.SetGpio = setGpio;
        }

        //----------------------------------------------------------------------
        /// <summary>
        ///  power saving status.
        /// </summary>
        AcmPowerSaveMode powerSaveStatus;
        /// <summary>
        /// An equal value returns early; every setter in this class follows that rule.
        /// </summary>
        public AcmPowerSaveMode PowerSaveStatus { get { return powerSaveStatus; } set { if (value == this.PowerSaveStatus) return; powerSaveStatus = value; OnPropertyChanged(new PropertyChangedEventArgs("PowerSaveStatus")); } }
        /// <summary>
        ///  Amount of inactive time to wait before going to sleep.
        /// </summary>
        byte timeToSleep;
        /// <summary>
        /// A single byte from 0 to 255; the unit is not defined here.
        /// </summary>
        public byte TimeToSleep { get { return timeToSleep; } set { if (value == this.TimeToSleep) return; timeToSleep = value; OnPropertyChanged(new PropertyChangedEventArgs("TimeToSleep")); } }
        /// <summary>
        ///  Absolute index of the GPIO pin.
        /// </summary>
        byte statusGpio;
        /// <summary>
        /// StatusGpio and SetGpio are independent, and nothing checks that they name different
        /// pins.
        /// </summary>
        public byte StatusGpio { get { return statusGpio; } set { if (value == this.StatusGpio) return; statusGpio = value; OnPropertyChanged(new PropertyChangedEventArgs("StatusGpio")); } }
        /// <summary>
        ///  Absolute index of the GPIO pin.
        /// </summary>
        byte setGpio;
        public byte SetGpio { get { return setGpio; } set { if (value == this.SetGpio) return; setGpio = value; OnPropertyChanged(new PropertyChangedEventArgs("SetGpio")); } }
        //----------------------------------------------------------------------
        public override SystemManagementLeaf Leaf
        {
            get { return base.Leaf; }

            // Validation only: the accepted value is not stored and any other throws, so the
            // classifier stays fixed.
            set
            {
                if (value != SystemManagementLeaf.SetPowerSaveConfiguration)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetPowerSaveConfiguration");
            }
        }//end property Leaf
        //----------------------------------------------------------------------
        public virtual bool Equals(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration other)
        {
            if (other == null) return false;

            // All four fields take part after the base comparison.
            return  base.Equals(other)
                    && this.PowerSaveStatus.Equals(other.PowerSaveStatus)
                    && this.TimeToSleep.Equals(other.TimeToSleep)
                    && this.StatusGpio.Equals(other.StatusGpio)
                    && this.SetGpio.Equals(other.SetGpio);
        }

        //----------------------------------------------------------------------
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // Subclasses also pass IsAssignableFrom; other attribute types are never equal.
            if (other != null &&
                typeof(SystemManagementRequestLeafAttributeSetPowerSaveConfiguration).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SystemManagementRequestLeafAttributeSetPowerSaveConfiguration)other);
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
            // Four single bytes follow the base fields, with the enum cast to one byte. The order
            // must match UnpackClassifiedFields.
            writer.Write((byte)this.PowerSaveStatus);
            writer.Write(this.TimeToSleep);
            writer.Write(this.StatusGpio);
            writer.Write(this.SetGpio);
        }//end Pack
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetPowerSaveConfiguration CloneSpecific()
        {
            // Only the four fields below are copied; Leaf comes from the new instance's
            // constructor.
            SystemManagementRequestLeafAttributeSetPowerSaveConfiguration clone = new SystemManagementRequestLeafAttributeSetPowerSaveConfiguration();
            clone.PowerSaveStatus = this.PowerSaveStatus;
            clone.TimeToSleep = this.TimeToSleep;
            clone.StatusGpio = this.StatusGpio;
            clone.SetGpio = this.SetGpio;
            return clone;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Gets BL length of the class.
        /// </summary>
        /// <returns>length</returns>
        protected override int GetSpecificByteLength()
        {
            // 4 = PowerSaveStatus, TimeToSleep, StatusGpio and SetGpio, one byte each.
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
            // These labels differ from the property names, for example "Status Gpio Pin"; the
            // descriptors use the same labels.
            PrintField("Power Save Status", this.PowerSaveStatus, builder, indent);
            PrintField("Time To Sleep", this.TimeToSleep, builder, indent);
            PrintField("Status Gpio Pin", this.StatusGpio, builder, indent);
            PrintField("Set Gpio Pin", this.SetGpio, builder, indent);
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
            // Any byte casts to AcmPowerSaveMode, named or not. Each field has its own try, so a
            // failure is reported under that field's name.
            try { this.PowerSaveStatus = (AcmPowerSaveMode)reader.ReadByte(); }
            catch (Exception x) { unpacker.HandleException(x, "PowerSaveStatus", reader.BaseStream); }
            try { this.TimeToSleep = reader.ReadByte(); }
            catch (Exception x) { unpacker.HandleException(x, "TimeToSleep", reader.BaseStream); }
            try { this.StatusGpio = reader.ReadByte(); }
            catch (Exception x) { unpacker.HandleException(x, "StatusGpio", reader.BaseStream); }
            try { this.SetGpio = reader.ReadByte(); }
            catch (Exception x) { unpacker.HandleException(x, "SetGpio", reader.BaseStream); }

            return unpacker.Result;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// This method creates a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance identical to this, not null.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }//end class
}//end namespace
