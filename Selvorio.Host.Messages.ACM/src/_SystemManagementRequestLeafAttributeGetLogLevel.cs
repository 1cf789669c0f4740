/*
 * Defines a payload-free system-management request leaf whose classifier is locked to GetLogLevel.
 * The classifier is set once in the constructor, and the Leaf override only checks later
 * assignments. Serialization, length and printing all defer to the base class with zero specific
 * bytes, so the encoded form is just the base portion. Equality checks the type and then the base
 * state, and cloning creates a new instance.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request for retrieving the Log Level (type of log to be sent from the host via the debug pins).
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetLogLevel 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetLogLevel>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetLogLevel()
        {
			// The override's setter stores nothing, so only this direct base assignment gives the
			// object its classifier.
			base.Leaf = SystemManagementLeaf.GetLogLevel;
        }
		#region Properties

        public override SystemManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
				   // Setting GetLogLevel again changes nothing; any other leaf value throws, so
				   // the classifier can never diverge from the type.
				   if (value != SystemManagementLeaf.GetLogLevel)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetLogLevel");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetLogLevel other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           // A GetLogLevel instance or a subclass goes on to the typed comparison; null or any
           // other leaf type yields false.
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetLogLevel).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetLogLevel)other)
               : false;
        }

		#endregion


		#region Pack/Unpack methods

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

		#endregion

		#region Copy functions

        public SystemManagementRequestLeafAttributeGetLogLevel CloneSpecific()
        {
            // No fields exist to copy, so the constructor alone reproduces the full state.
            SystemManagementRequestLeafAttributeGetLogLevel result = new SystemManagementRequestLeafAttributeGetLogLevel();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        protected override int GetSpecificByteLength()
        {
            // Contributes zero bytes, consistent with Pack writing nothing after the base.
            return (int)(0);
        }

        int IHasByteLength.IGetByteLength()
        {
            // Explicit interface member that delegates to the base GetByteLength.
            return (int)GetByteLength();
        }
		#endregion

		#region Print functions

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

		#endregion

		#region IUnpackable Specific Members

        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // Reads nothing from the reader and returns the untouched unpacker's result, so the
            // stream position is left unchanged.
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

		#endregion

		#region IClonable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

}
