using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the Leaf property to field tools under the name "Leaf".
    /// </summary>
    class BranchResponseOssAliyunManagement_LeafFieldDescriptor : FieldDescriptor<OssAliyunManagementResponseLeafAttribute, BranchResponseOssAliyunManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BranchResponseOssAliyunManagement_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <param name="parent">The parent <see cref="BranchResponseOssAliyunManagement" /> to retrieve the value from.</param>
        /// <returns>The <see cref="OssAliyunManagementResponseLeafAttribute" /> value.</returns>
        public override OssAliyunManagementResponseLeafAttribute GetValue(BranchResponseOssAliyunManagement parent)
        {
            // A null parent throws NullReferenceException.
            return parent.Leaf;
        }

        /// <param name="parent">The parent <see cref="BranchResponseOssAliyunManagement" /> to set the value of.</param>
        /// <param name="value">The <see cref="OssAliyunManagementResponseLeafAttribute" /> value.</param>
        public override void SetValue(BranchResponseOssAliyunManagement parent, OssAliyunManagementResponseLeafAttribute value)
        {
            // This goes through the Leaf property, so a null value throws ArgumentNullException
            // and an unchanged value raises no PropertyChanged.
            parent.Leaf = value;
        }
    } // end class BranchResponseOssAliyunManagement_LeafFieldDescriptor
}
