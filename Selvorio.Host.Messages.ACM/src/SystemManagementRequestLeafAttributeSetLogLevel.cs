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
    /// <para> Description: The System Management Request Leaf Attribute Set Log Level message.
    /// </para>
    /// </summary>
    public class SystemManagementRequestLeafAttributeSetLogLevel
        : SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeSetLogLevel>,
          IHasByteLength
    {
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetLogLevel() : base()
        {
            // Assigned to the field so construction raises no PropertyChanged; None stays the
            // level until one is given.
            this.level = AcmLogLevel.None;
            // Stored through the base setter; the Leaf override only checks that the value is
            // SetLogLevel.
            base.Leaf = SystemManagementLeaf.SetLogLevel;
        }

        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetLogLevel(AcmLogLevel level) : this()
        {
            // this() has already set the defaults and Leaf, so PropertyChanged fires here only if
            // level differs from None.
            this.Level = level;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Log level control.
        /// </summary>
        AcmLogLevel level;
        /// <summary>
        /// An equal value returns early, so assigning the same level never raises PropertyChanged.
        /// </summary>
        public AcmLogLevel Level { get { return level; } set { if (value == this.Level) return; level = value; OnPropertyChanged(new PropertyChangedEventArgs("Level")); } }
        //----------------------------------------------------------------------
        public override SystemManagementLeaf Leaf
        {
            get { return base.Leaf; }

            // The setter only validates. SetLogLevel is accepted and nothing is stored; any other
            // value throws, so this type's classifier can't be changed.
            set
            {
                if (value != SystemManagementLeaf.SetLogLevel)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from SetLogLevel");
            }
        }//end property Leaf
        //----------------------------------------------------------------------
        public virtual bool Equals(SystemManagementRequestLeafAttributeSetLogLevel other)
        {
            if (other == null) return false;

            return  base.Equals(other)
                    && this.Level.Equals(other.Level);
        }

        //----------------------------------------------------------------------
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom also admits subclasses, so a derived instance is compared by its
            // SetLogLevel part; any other attribute type is never equal.
            if (other != null &&
                typeof(SystemManagementRequestLeafAttributeSetLogLevel).IsAssignableFrom(other.GetType()))
            {
                return this.Equals((SystemManagementRequestLeafAttributeSetLogLevel)other);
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
            // One byte after the base fields. This must match the single ReadByte in
            // UnpackClassifiedFields and the length of 1 below.
            writer.Write((byte)this.Level);
        }//end Pack
        //----------------------------------------------------------------------
        public SystemManagementRequestLeafAttributeSetLogLevel CloneSpecific()
        {
            SystemManagementRequestLeafAttributeSetLogLevel clone = new SystemManagementRequestLeafAttributeSetLogLevel();
            clone.Level = this.Level;
            return clone;
        }

        //----------------------------------------------------------------------
        /// <summary>
        /// Gets BL length of the class.
        /// </summary>
        /// <returns>length</returns>
        protected override int GetSpecificByteLength()
        {
            // Counts only the Level byte written by Pack.
            return 1;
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
            PrintField("Level", this.Level, builder, indent);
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
            // The cast accepts any byte, including values that AcmLogLevel does not name. A read
            // failure is handed to the unpacker under "Level".
            try { this.Level = (AcmLogLevel)reader.ReadByte(); }
            catch (Exception x) { unpacker.HandleException(x, "Level", reader.BaseStream); }

            return unpacker.Result;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// This method creates a deep copy of this instance.
        /// </summary>
        /// <returns>A new instance identical to this, not null.</returns>
        public override Object Clone()
        {
            // Only Level is copied; the new instance sets its own Leaf in its constructor.
            return this.CloneSpecific();
        }
    }//end class
}//end namespace
