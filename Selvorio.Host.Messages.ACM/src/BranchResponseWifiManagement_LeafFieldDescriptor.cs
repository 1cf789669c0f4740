using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the Leaf property to field tools under the name "Leaf".
    /// </summary>
    class BranchResponseWifiManagement_LeafFieldDescriptor : FieldDescriptor<WifiManagementResponseLeafAttribute, BranchResponseWifiManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BranchResponseWifiManagement_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <param name="parent">The parent <see cref="BranchResponseWifiManagement" /> to retrieve the value from.</param>
        /// <returns>The <see cref="WifiManagementResponseLeafAttribute" /> value.</returns>
        public override WifiManagementResponseLeafAttribute GetValue(BranchResponseWifiManagement parent)
        {
            // A null parent throws NullReferenceException.
            return parent.Leaf;
        }

        /// <param name="parent">The parent <see cref="BranchResponseWifiManagement" /> to set the value of.</param>
        /// <param name="value">The <see cref="WifiManagementResponseLeafAttribute" /> value.</param>
        public override void SetValue(BranchResponseWifiManagement parent, WifiManagementResponseLeafAttribute value)
        {
            // This goes through the Leaf property, so a null value throws ArgumentNullException
            // and an unchanged value raises no PropertyChanged.
            parent.Leaf = value;
        }
    } // end class BranchResponseWifiManagement_LeafFieldDescriptor
}
