using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The complete description of the <see cref="BranchResponseNetworkManagement"/> Class.
    /// </summary>
    class _BranchResponseNetworkManagement_Descriptor : StructureDescriptor<BranchResponseNetworkManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public _BranchResponseNetworkManagement_Descriptor()
            : base("BranchResponseNetworkManagement", "Branch Response Network Management", "", null)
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
                new BranchResponseNetworkManagement_LeafFieldDescriptor(),
            };
        }
    } // end class _BranchResponseNetworkManagement_Descriptor
}
