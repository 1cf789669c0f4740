#region AUTO GENERATED SOURCE CODE
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Utilities;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Request attribute with no fields of its own. The GetEapMethodList leaf value held by the
    /// base is the whole request, so its specific byte length is zero.
    /// </summary>
    public class WifiManagementRequestLeafAttributeGetEapMethodList : WifiManagementRequestLeafAttribute, IEquatable<WifiManagementRequestLeafAttributeGetEapMethodList>, IHasByteLength
    {

        public WifiManagementRequestLeafAttributeGetEapMethodList()
        {
            // Sets the base property directly, because the override setter below never stores a
            // value.
            base.Leaf = WifiManagementLeaf.GetEapMethodList;
        }

        public override WifiManagementLeaf Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any other leaf throws. Assigning GetEapMethodList itself is accepted but stores
                // nothing, since the constructor already set it.
                if (value != WifiManagementLeaf.GetEapMethodList)
                {
                    throw new MetaStructureFrameworkOperationException("Classifier value cannot be changed from GetEapMethodList");
                }
            }
        }

        /// <summary>
        /// Returns a boolean indicating whether all properties are equal.
        /// </summary>
        /// <param name="other">
        /// The object to compare with
        /// </param>
        /// <returns>
        /// Boolean indicating whether all properties are equal
        /// </returns>
        public virtual bool Equals(WifiManagementRequestLeafAttributeGetEapMethodList other)
        {
            // With no own fields, equality depends only on the base comparison.
            if(other == null) { return false; }
            return
                base.Equals(other);
        }

        /// <summary>
        /// Returns a boolean indicating whether all properties are equal.
        /// </summary>
        /// <param name="other">
        /// The object to compare with
        /// </param>
        /// <returns>
        /// Boolean indicating whether all properties are equal
        /// </returns>
        public override bool Equals(WifiManagementRequestLeafAttribute other)
        {
            // IsAssignableFrom also admits subclasses of this type, which then go through the
            // typed Equals.
            if ((other != null) && typeof(WifiManagementRequestLeafAttributeGetEapMethodList).IsAssignableFrom(other.GetType()))
            {
                return Equals((WifiManagementRequestLeafAttributeGetEapMethodList)other);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Packs the writer with write commands to make the object.
        /// </summary>
        /// <param name="writer">
        /// Writer class
        /// </param>
        public override void Pack(IEndianBinaryWriter writer)
        {
            // Only the base fields are written. This leaf adds no bytes after them.
            base.Pack(writer);
        }

        /// <summary>
        /// Clone into a concrete type.
        /// </summary>
        /// <returns>
        /// New cloned object
        /// </returns>
        public WifiManagementRequestLeafAttributeGetEapMethodList CloneSpecific()
        {
            // There is nothing to copy, and the constructor alone restores the GetEapMethodList
            // leaf.
            var temp = new WifiManagementRequestLeafAttributeGetEapMethodList();
            return temp;
        }

        protected override Int32 GetSpecificByteLength()
        {
            Int32 sum = 0;
            return sum;
        }

        int IHasByteLength.IGetByteLength()
        {
            // The explicit interface call returns the same total as GetByteLength.
            return GetByteLength();
        }

        /// <summary>
        /// Populates builder with the formatted description of the object.
        /// </summary>
        /// <param name="builder">
        /// StringBuilder containing the formatted version of the object
        /// </param>
        /// <param name="indent">
        /// Indent to add at the beginning of each line.
        /// </param>
        public override void WriteDescription(StringBuilder builder, string indent)
        {
            base.WriteDescription(builder, indent);
        }

        /// <summary>
        /// Extracts data from the specified IEndianBinaryReader, and validates the data.
        /// </summary>
        /// <param name="reader">
        /// Reader class
        /// </param>
        /// <returns>
        /// Validated unpack result
        /// </returns>
        protected override ValidatedUnpackResult UnpackClassifiedFields(IEndianBinaryReader reader)
        {
            // There are no classified fields to read, so the fresh unpacker's result is returned
            // and the reader is not advanced here.
            var unpacker = new Unpacker();
            return unpacker.Result;
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class _WifiManagementRequestLeafAttributeGetEapMethodList_Descriptor : StructureDescriptor<WifiManagementRequestLeafAttributeGetEapMethodList>
    {
        public _WifiManagementRequestLeafAttributeGetEapMethodList_Descriptor()
            : base("WifiManagementRequestLeafAttributeGetEapMethodList", "Wifi Management Request Leaf Attribute Get EAP Method List")
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The field list is empty because this structure has nothing of its own to show or
            // edit.
            return new IFieldDescriptor[]
            {
            };
        }
    }
}
#endregion
