/*
 * Carries the single-byte log level of the GetLogLevel system management response leaf and moves
 * it to and from the wire. Pack writes the inherited fields and then one log level byte, and
 * UnpackClassifiedFields reads that byte back. GetSpecificByteLength counts the same byte, so
 * these three must stay in step. The Leaf classifier is fixed to GetLogLevel. The internal
 * descriptors let the framework read and write the level through the property, which raises
 * PropertyChanged only on a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Utilities;

using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    public class SystemManagementResponseLeafAttributeGetLogLevel : SystemManagementResponseLeafAttribute, IEquatable<SystemManagementResponseLeafAttributeGetLogLevel>, IHasByteLength
    {
        #region Fields

        
        /// <summary>
        /// Stored as the enum but sent as one byte; a received byte is cast without a range check.
        /// </summary>
        private AcmLogLevel logLevel;

        #endregion

        #region Construction

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetLogLevel()
            : base()
        {
            
            // A default instance reports AcmLogLevel.None until a value is set or unpacked.
            logLevel = AcmLogLevel.None;

            
            // Written to the base directly, because the overriding Leaf setter only rejects other
            // values and stores nothing.
            base.Leaf = SystemManagementLeaf.GetLogLevel;
        }

        public SystemManagementResponseLeafAttributeGetLogLevel(AcmLogLevel logLevel)
            : this()
        {
            LogLevel = logLevel;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the backing field for property 'LogLevel'.
        /// </summary>
        public AcmLogLevel LogLevel
        {
            get
            {
                return logLevel;
            }
            set
            {
                if(value == LogLevel)
                {
                    return;
                }

                logLevel = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LogLevel"));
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
                // Any classifier other than GetLogLevel throws; assigning GetLogLevel is accepted
                // and has no effect.
                if (value != SystemManagementLeaf.GetLogLevel)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetLogLevel");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true if the two specified objects are equal.
        /// </summary>
        public virtual bool Equals(SystemManagementResponseLeafAttributeGetLogLevel other)
        {
            if (other == null)
            {
                return false;
            }
            return (base.Equals(other) &&
                LogLevel.Equals(other.LogLevel));
        }

        public override bool Equals(SystemManagementResponseLeafAttribute other)
        {
            // Subclasses of this type pass the IsAssignableFrom test and use the typed comparison;
            // other leaf attribute types and null compare unequal.
            if(other != null && typeof(SystemManagementResponseLeafAttributeGetLogLevel).IsAssignableFrom(other.GetType()))
            {
                return Equals((SystemManagementResponseLeafAttributeGetLogLevel)other);
            }
            else
            {
                return false;
            }
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
            // The log level is the only payload byte after the inherited fields.
            writer.Write((byte)LogLevel);
        }

        /// <summary>
        /// Builds a fresh instance, whose constructor sets the classifier, then copies the level.
        /// </summary>
        public SystemManagementResponseLeafAttributeGetLogLevel CloneSpecific()
        {
            var cloned = new SystemManagementResponseLeafAttributeGetLogLevel();
            cloned.LogLevel = LogLevel;
            return cloned;
        }

        protected override Int32 GetSpecificByteLength()
        {
            // One payload byte: 1 * 1 = 1.
            return (1 * 1);
        }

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
            base.WriteDescription(builder, indent);
            PrintableBase.PrintField("Log Level", LogLevel, builder, indent, FieldDisplayMode.Normal);
        }

        /// <summary>
        /// A failure reading the level byte is handed to the unpacker with the field name and
        /// stream instead of propagating, and LogLevel then keeps its previous value.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(Utilities.IEndianBinaryReader reader)
        {
            var unpacker = new MetaStructure.Framework.PackableBase.Unpacker();
            try
            {
                LogLevel = (AcmLogLevel)reader.ReadByte();
            }
            catch (Exception exception)
            {
                unpacker.HandleException(exception, "LogLevel", reader.BaseStream);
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

    internal class _SystemManagementResponseLeafAttributeGetLogLevel_Descriptor : StructureDescriptor<SystemManagementResponseLeafAttributeGetLogLevel>
    {
        public _SystemManagementResponseLeafAttributeGetLogLevel_Descriptor()
            : base("SystemManagementResponseLeafAttributeGetLogLevel", 
                "System Management Response Leaf Attribute Get Log Level", 
                "", 
                null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The only field descriptor, matching the single payload field that Pack writes.
            return new IFieldDescriptor[] { 
                new SystemManagementResponseLeafAttributeGetLogLevel_LogLevelFieldDescriptor()
            };
        }
    }

    internal class SystemManagementResponseLeafAttributeGetLogLevel_LogLevelFieldDescriptor : FieldDescriptor<AcmLogLevel, SystemManagementResponseLeafAttributeGetLogLevel>
    {
        public SystemManagementResponseLeafAttributeGetLogLevel_LogLevelFieldDescriptor()
            : base("LogLevel", 
                "Log Level", 
                "")
        {
        }

        public override AcmLogLevel GetValue(SystemManagementResponseLeafAttributeGetLogLevel parent)
        {
            return parent.LogLevel;
        }

        public override void SetValue(SystemManagementResponseLeafAttributeGetLogLevel parent, AcmLogLevel value)
        {
            // Assigns through the property, so PropertyChanged is raised when the level changes.
            parent.LogLevel = value;
        }
    }

    #endregion
}
