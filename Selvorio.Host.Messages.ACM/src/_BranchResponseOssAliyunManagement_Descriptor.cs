using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The complete description of the <see cref="BranchResponseOssAliyunManagement"/> Class.
    /// </summary>
    class _BranchResponseOssAliyunManagement_Descriptor : StructureDescriptor<BranchResponseOssAliyunManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public _BranchResponseOssAliyunManagement_Descriptor()
            : base("BranchResponseOssAliyunManagement", "Branch Response Oss Aliyun Management", "", null)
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
                new BranchResponseOssAliyunManagement_LeafFieldDescriptor(),
            };
        }
    } // end class _BranchResponseOssAliyunManagement_Descriptor
}
