using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the Leaf property to field tools under the name "Leaf".
    /// </summary>
    class BranchResponseSystemManagement_LeafFieldDescriptor : FieldDescriptor<SystemManagementResponseLeafAttribute, BranchResponseSystemManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BranchResponseSystemManagement_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <param name="parent">The parent <see cref="BranchResponseSystemManagement" /> to retrieve the value from.</param>
        /// <returns>The <see cref="SystemManagementResponseLeafAttribute" /> value.</returns>
        public override SystemManagementResponseLeafAttribute GetValue(BranchResponseSystemManagement parent)
        {
            // A null parent throws NullReferenceException.
            return parent.Leaf;
        }

        /// <param name="parent">The parent <see cref="BranchResponseSystemManagement" /> to set the value of.</param>
        /// <param name="value">The <see cref="SystemManagementResponseLeafAttribute" /> value.</param>
        public override void SetValue(BranchResponseSystemManagement parent, SystemManagementResponseLeafAttribute value)
        {
            // This goes through the Leaf property, so a null value throws ArgumentNullException
            // and an unchanged value raises no PropertyChanged.
            parent.Leaf = value;
        }
    } // end class BranchResponseSystemManagement_LeafFieldDescriptor
}
