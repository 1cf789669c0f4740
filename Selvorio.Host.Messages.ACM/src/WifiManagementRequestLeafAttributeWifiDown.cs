/*
 * Models the WifiDown leaf of a Wi-Fi management request, which carries no fields of its own
 * beyond the base attribute. Packing, unpacking, description and equality defer to the base or add
 * nothing, and the byte length contributes zero. The Leaf override pins the leaf code to WifiDown.
 */
using Selvorio.MetaStructure.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    public class WifiManagementRequestLeafAttributeWifiDown : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeWifiDown>, IHasByteLength
    {

        public WifiManagementRequestLeafAttributeWifiDown()
        {
            // Sets the fixed leaf on the base directly, because the Leaf setter below only checks
            // the value and stores nothing.
            base.Leaf = WifiManagementLeaf.WifiDown;
        }

        /// <summary>
        /// Specific Leaf Code of this Attribute.
        /// </summary>
        public override WifiManagementLeaf Leaf
        {
            get { return base.Leaf; }

            // Setting WifiDown again does nothing and any other leaf throws, so the constructor's
            // value cannot change.
            set
            {
                // Allow only same value since Classifier must be Fixed Value in this class.
                if (value != WifiManagementLeaf.WifiDown)
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from WifiDown");
            }
        }

        /// <summary>
        /// With no fields of its own, equality is just the base comparison after the null check.
        /// </summary>
        public virtual bool Equals(WifiManagementRequestLeafAttributeWifiDown other)
        {
            if (ReferenceEquals(other, null)) return false;
            return
                base.Equals(other);
        }

        /// <summary>
        /// Only this type or a subclass can compare equal; null and other leaf attributes give
        /// false.
        /// </summary>
        public override Boolean Equals(WifiManagementRequestLeafAttribute other)
        {
            if ((other != null) &&
                (typeof(WifiManagementRequestLeafAttributeWifiDown)).IsAssignableFrom(other.GetType()))
                return Equals((WifiManagementRequestLeafAttributeWifiDown)other);
            return false;
        }

        public override void Pack(IEndianBinaryWriter writer)
        {
            base.Pack(writer);
        }

        public WifiManagementRequestLeafAttributeWifiDown CloneSpecific()
        {
            WifiManagementRequestLeafAttributeWifiDown newObj = new WifiManagementRequestLeafAttributeWifiDown();
            return newObj;
        }

        /// <summary>
        /// Nothing is written after the base bytes, so this class adds 0 to the length.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            return 0;
        }

        int IHasByteLength.IGetByteLength()
        {
            return GetByteLength();
        }

        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// There are no fields to read. A fresh unpacker's Result is returned untouched, and this
        /// method does not advance the reader.
        /// </summary>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            PackableBase.Unpacker unpacker = new PackableBase.Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class _WifiManagementRequestLeafAttributeWifiDown_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeWifiDown>
    {
        public _WifiManagementRequestLeafAttributeWifiDown_Descriptor()
            : base("WifiManagementRequestLeafAttributeWifiDown", "Wifi Management Request Leaf Attribute Wifi Down", "", null)
        {
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers that enumerate fields simply see
        /// zero entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
      };
        }
    }
}
