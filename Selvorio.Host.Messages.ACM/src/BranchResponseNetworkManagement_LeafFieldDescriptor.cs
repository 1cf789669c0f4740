using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the Leaf property to field tools under the name "Leaf".
    /// </summary>
    class BranchResponseNetworkManagement_LeafFieldDescriptor : FieldDescriptor<NetworkManagementResponseLeafAttribute, BranchResponseNetworkManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BranchResponseNetworkManagement_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <param name="parent">The parent <see cref="BranchResponseNetworkManagement" /> to retrieve the value from.</param>
        /// <returns>The <see cref="NetworkManagementResponseLeafAttribute" /> value.</returns>
        public override NetworkManagementResponseLeafAttribute GetValue(BranchResponseNetworkManagement parent)
        {
            // A null parent throws NullReferenceException.
            return parent.Leaf;
        }

        /// <param name="parent">The parent <see cref="BranchResponseNetworkManagement" /> to set the value of.</param>
        /// <param name="value">The <see cref="NetworkManagementResponseLeafAttribute" /> value.</param>
        public override void SetValue(BranchResponseNetworkManagement parent, NetworkManagementResponseLeafAttribute value)
        {
            // This goes through the Leaf property, so a null value throws ArgumentNullException
            // and an unchanged value raises no PropertyChanged.
            parent.Leaf = value;
        }
    } // end class BranchResponseNetworkManagement_LeafFieldDescriptor
}
