/*
 * Holds the three one-byte fields of the GetFlowControl system management response leaf and
 * converts them to and from the wire format. Pack writes the inherited fields and then the flow
 * control type, state GPIO and inform GPIO, in that order. UnpackClassifiedFields reads the same
 * three bytes back in the same order, so those two methods and GetSpecificByteLength must change
 * together. Every property setter raises PropertyChanged only on a real change, and the Leaf
 * classifier is pinned to GetFlowControl. The internal descriptor classes expose the same fields,
 * in the same order, to the framework, and they read and write them through those properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Response leaf whose classifier is fixed to GetFlowControl; its payload after the inherited
    /// fields is exactly three bytes.
    /// </summary>
    public class SystemManagementResponseLeafAttributeGetFlowControl : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetFlowControl>, IHasByteLength
    {
        #region Fields

        
        /// <summary>
        /// Packed as a single byte; a received byte is cast straight to the enum, so this may hold
        /// a value that names no defined member.
        /// </summary>
        private AcmFlowControlType flowControlType;
        
        
        private byte stateGpio;
        
        
        private byte informGpio;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetFlowControl()
            : base()
        {
            
            // Defaults are Software flow control and both GPIO numbers zero, so a default instance
            // packs as the Software value followed by two zero bytes.
            flowControlType = AcmFlowControlType.Software;

            
            stateGpio = 0;

            
            informGpio = 0;

            
            // The classifier is written to the base directly, because the overriding Leaf setter
            // below only validates and never stores a value.
            base.Leaf = SystemManagementLeaf.GetFlowControl;
        }

        /// <summary>
        /// Assigns through the property setters after the default constructor has run, so each
        /// argument that differs from the defaults raises PropertyChanged.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetFlowControl(AcmFlowControlType flowControlType, byte stateGpio, byte informGpio)
            : this()
        {
            FlowControlType = flowControlType;
            StateGpio = stateGpio;
            InformGpio = informGpio;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the backing field for property 'FlowControlType'.
        /// </summary>
        public AcmFlowControlType FlowControlType
        {
            get
            {
                return flowControlType;
            }
            set
            {
                // Assigning the current value returns early with no PropertyChanged event; every
                // setter in this class uses the same guard.
                if(value == FlowControlType)
                {
                    return;
                }

                flowControlType = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FlowControlType"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'StateGpio'.
        /// </summary>
        public byte StateGpio
        {
            get
            {
                return stateGpio;
            }
            set
            {
                if(value == StateGpio)
                {
                    return;
                }

                stateGpio = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("StateGpio"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'InformGpio'.
        /// </summary>
        public byte InformGpio
        {
            get
            {
                return informGpio;
            }
            set
            {
                if(value == InformGpio)
                {
                    return;
                }

                informGpio = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("InformGpio"));
            }
        }
        
        /// <summary>
        /// Gets and sets the backing field for property 'Leaf'.
        /// </summary>
        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other classifier throws; assigning GetFlowControl is accepted but does
                // nothing, since the constructor already stored that value.
                if (value != SystemManagementLeaf.GetFlowControl)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetFlowControl");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true if the two specified objects are equal.
        /// </summary>
        public virtual bool Equals(SystemManagementResponseLeafAttributeGetFlowControl other)
        {
            // A null argument compares unequal rather than throwing; otherwise the inherited
            // fields are compared first and then the three payload fields.
            if (other == null)
            {
                return false;
            }
            return (base.Equals(other) &&
                FlowControlType.Equals(other.FlowControlType) && 
                StateGpio.Equals(other.StateGpio) && 
                InformGpio.Equals(other.InformGpio));
        }

        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // IsAssignableFrom lets subclasses of this type reach the typed comparison; any other
            // leaf attribute type, or null, yields false.
            if(other != null && typeof(SystemManagementResponseLeafAttributeGetFlowControl).IsAssignableFrom(other.GetType()))
            {
                return Equals((SystemManagementResponseLeafAttributeGetFlowControl)other);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Order on the wire is the inherited fields, then flow control type, state GPIO and inform
        /// GPIO; UnpackClassifiedFields and GetSpecificByteLength must match it.
        /// </summary>
        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte)FlowControlType);
            writer.Write(StateGpio);
            writer.Write(InformGpio);
        }

        /// <summary>
        /// Starts from the default constructor, which sets the classifier, so only the three
        /// payload fields need copying.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetFlowControl CloneSpecific()
        {
            var cloned = new SystemManagementResponseLeafAttributeGetFlowControl();
            cloned.FlowControlType = FlowControlType;
            cloned.StateGpio = StateGpio;
            cloned.InformGpio = InformGpio;
            return cloned;
        }

        protected override Int32 GetSpecificByteLength()
        {
            // One byte each for the three payload fields: 3 * 1 = 3 bytes beyond the inherited
            // part.
            return (3 * 1);
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited GetByteLength.
        /// </summary>
        Int32 IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        /// <summary>
        /// Writes the description of this object on new line at the specified indent level.
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="indent"></param>
        public override void WriteDescription(System.Text.StringBuilder builder, string indent)
        {
            // Prints the inherited fields first, then the payload fields in wire order.
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Flow Control Type", FlowControlType, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("State Gpio", StateGpio, builder, indent, FieldDisplayMode.Normal);
            PrintableBase.PrintField("Inform Gpio", InformGpio, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// Each payload byte is read in its own try block. A failure is recorded by the unpacker
        /// with the field name and stream, reading then carries on with the next field, and the
        /// failed field keeps its previous value.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                // The cast does no range check, so any byte is accepted as a flow control type.
                FlowControlType = (AcmFlowControlType)reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "FlowControlType", reader.BaseStream);
            }
            try
            {
                StateGpio = reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "StateGpio", reader.BaseStream);
            }
            try
            {
                InformGpio = reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "InformGpio", reader.BaseStream);
            }
            return unpacker.Result;
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    #region Descriptor Types

    /// <summary>
    /// Framework metadata for this structure: an internal name, a display name, an empty
    /// description and a null final argument.
    /// </summary>
    internal class _SystemManagementResponseLeafAttributeGetFlowControl_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetFlowControl>
    {
        public _SystemManagementResponseLeafAttributeGetFlowControl_Descriptor()
            : base("SystemManagementResponseLeafAttributeGetFlowControl", 
                "System Management Response Leaf Attribute Get Flow Control", 
                "", 
                null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field descriptors are listed in the same order in which Pack writes the fields.
            return new IFieldDescriptor[] { 
                new SystemManagementResponseLeafAttributeGetFlowControl_FlowControlTypeFieldDescriptor(),
                
                new SystemManagementResponseLeafAttributeGetFlowControl_StateGpioFieldDescriptor(),
                
                new SystemManagementResponseLeafAttributeGetFlowControl_InformGpioFieldDescriptor()
            };
        }
    }

    internal class SystemManagementResponseLeafAttributeGetFlowControl_FlowControlTypeFieldDescriptor : FieldDescriptor<AcmFlowControlType, SystemManagementResponseLeafAttributeGetFlowControl>
    {
        public SystemManagementResponseLeafAttributeGetFlowControl_FlowControlTypeFieldDescriptor()
            : base("FlowControlType", 
                "Flow Control Type", 
                "")
        {
        }

        public override AcmFlowControlType GetValue(SystemManagementResponseLeafAttributeGetFlowControl parent)
        {
            return parent.FlowControlType;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlowControl parent, AcmFlowControlType value)
        {
            // Assigns through the property, so the change check and the PropertyChanged event
            // apply.
            parent.FlowControlType = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetFlowControl_StateGpioFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetFlowControl>
    {
        public SystemManagementResponseLeafAttributeGetFlowControl_StateGpioFieldDescriptor()
            : base("StateGpio", 
                "State Gpio", 
                "")
        {
        }

        public override byte GetValue(SystemManagementResponseLeafAttributeGetFlowControl parent)
        {
            return parent.StateGpio;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlowControl parent, byte value)
        {
            parent.StateGpio = value;
        }
    }

    internal class SystemManagementResponseLeafAttributeGetFlowControl_InformGpioFieldDescriptor : FieldDescriptor<byte, SystemManagementResponseLeafAttributeGetFlowControl>
    {
        public SystemManagementResponseLeafAttributeGetFlowControl_InformGpioFieldDescriptor()
            : base("InformGpio", 
                "Inform Gpio", 
                "")
        {
        }

        public override byte GetValue(SystemManagementResponseLeafAttributeGetFlowControl parent)
        {
            return parent.InformGpio;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetFlowControl parent, byte value)
        {
            parent.InformGpio = value;
        }
    }

    #endregion
}
