using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The complete description of the <see cref="BranchResponseWifiManagement"/> Class.
    /// </summary>
    class _BranchResponseWifiManagement_Descriptor : StructureDescriptor<BranchResponseWifiManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public _BranchResponseWifiManagement_Descriptor()
            : base("BranchResponseWifiManagement", "Branch Response Wifi Management", "", null)
        {
        }

        /// <summary>
        /// Gets the <see cref="IFieldDescriptor">IFieldDescriptors</see> for the Class being described.
        /// </summary>
        /// <returns>A list of the Class's fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array is built on every call. Leaf is the only field listed, so Branch, fixed
            // by the response type, is not offered to field tools.
            return new IFieldDescriptor[]
            {
                new BranchResponseWifiManagement_LeafFieldDescriptor(),
            };
        }
    } // end class _BranchResponseWifiManagement_Descriptor
}
