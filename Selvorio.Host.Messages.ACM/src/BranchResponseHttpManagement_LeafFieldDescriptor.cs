using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the Leaf property to field tools under the name "Leaf".
    /// </summary>
    class BranchResponseHttpManagement_LeafFieldDescriptor : FieldDescriptor<HttpManagementResponseLeafAttribute, BranchResponseHttpManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BranchResponseHttpManagement_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <param name="parent">The parent <see cref="BranchResponseHttpManagement" /> to retrieve the value from.</param>
        /// <returns>The <see cref="HttpManagementResponseLeafAttribute" /> value.</returns>
        public override HttpManagementResponseLeafAttribute GetValue(BranchResponseHttpManagement parent)
        {
            // A null parent throws NullReferenceException.
            return parent.Leaf;
        }

        /// <param name="parent">The parent <see cref="BranchResponseHttpManagement" /> to set the value of.</param>
        /// <param name="value">The <see cref="HttpManagementResponseLeafAttribute" /> value.</param>
        public override void SetValue(BranchResponseHttpManagement parent, HttpManagementResponseLeafAttribute value)
        {
            // This goes through the Leaf property, so a null value throws ArgumentNullException
            // and an unchanged value raises no PropertyChanged.
            parent.Leaf = value;
        }
    } // end class BranchResponseHttpManagement_LeafFieldDescriptor
}
