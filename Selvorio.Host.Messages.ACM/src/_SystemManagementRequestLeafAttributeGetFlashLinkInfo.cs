/*
 * Defines a system-management request leaf that carries no payload of its own. The constructor
 * fixes the classifier to GetFlashLinkInfo, and the Leaf override rejects any other value.
 * Packing, printing and byte length defer to the base class, and nothing is read or written beyond
 * the base portion. Equality and cloning depend only on the concrete type and the base comparison,
 * so two instances are equal whenever the base comparison succeeds.
 */
using System;
using System.Text;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Ext Request for retrieving the flash id and mac address
    /// </summary>
    public class SystemManagementRequestLeafAttributeGetFlashLinkInfo 
	: SystemManagementRequestLeafAttribute, IEquatable<SystemManagementRequestLeafAttributeGetFlashLinkInfo>, IHasByteLength
    {
        public SystemManagementRequestLeafAttributeGetFlashLinkInfo()
        {
			// The overriding setter below never stores a value, so assigning base.Leaf directly
			// here is the only way the classifier gets set.
			base.Leaf = SystemManagementLeaf.GetFlashLinkInfo;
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
				   // Assigning GetFlashLinkInfo again does nothing; any other leaf throws, so the
				   // classifier always matches the concrete type.
				   if (value != SystemManagementLeaf.GetFlashLinkInfo)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetFlashLinkInfo");
            }
        }

        #endregion

		#region IEquatable Members

        public virtual bool Equals(SystemManagementRequestLeafAttributeGetFlashLinkInfo other)
        {
           if (other == null)
               return false;

           return base.Equals(other);
        }

        /// <summary>
        /// Accepts this type or a subclass of it. Passing a GetFlowControl request, for example,
        /// fails the IsAssignableFrom check and returns false without calling the typed overload.
        /// </summary>
        public override bool Equals(SystemManagementRequestLeafAttribute other)
        {
           return ((other != null) && (typeof(SystemManagementRequestLeafAttributeGetFlashLinkInfo).IsAssignableFrom(other.GetType())))
               ? Equals((SystemManagementRequestLeafAttributeGetFlashLinkInfo)other)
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

        /// <summary>
        /// A plain new instance is a complete copy, because the constructor already sets the only
        /// state this class holds.
        /// </summary>
        public SystemManagementRequestLeafAttributeGetFlashLinkInfo CloneSpecific()
        {
            SystemManagementRequestLeafAttributeGetFlashLinkInfo result = new SystemManagementRequestLeafAttributeGetFlashLinkInfo();
            return result;
        }

		#endregion

		#region IHasByteLength Members

        /// <summary>
        /// Zero extra bytes, matching Pack writing nothing after base.Pack and the unpack step
        /// reading nothing.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return (int)(0);
        }

        /// <summary>
        /// The explicit interface member delegates to GetByteLength from the base class.
        /// </summary>
        int IHasByteLength.IGetByteLength()
        {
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

        /// <summary>
        /// Nothing is read, so this method leaves the stream position unchanged and returns the new
        /// unpacker's result with nothing recorded.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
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
