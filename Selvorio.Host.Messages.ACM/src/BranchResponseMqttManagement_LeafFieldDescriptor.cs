using Selvorio.MetaStructure.Framework;
using System.Linq;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// Exposes the Leaf property to field tools under the name "Leaf".
    /// </summary>
    class BranchResponseMqttManagement_LeafFieldDescriptor : FieldDescriptor<MqttManagementResponseLeafAttribute, BranchResponseMqttManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BranchResponseMqttManagement_LeafFieldDescriptor()
            : base("Leaf", "Leaf", "")
        {
        }

        /// <param name="parent">The parent <see cref="BranchResponseMqttManagement" /> to retrieve the value from.</param>
        /// <returns>The <see cref="MqttManagementResponseLeafAttribute" /> value.</returns>
        public override MqttManagementResponseLeafAttribute GetValue(BranchResponseMqttManagement parent)
        {
            // A null parent throws NullReferenceException.
            return parent.Leaf;
        }

        /// <param name="parent">The parent <see cref="BranchResponseMqttManagement" /> to set the value of.</param>
        /// <param name="value">The <see cref="MqttManagementResponseLeafAttribute" /> value.</param>
        public override void SetValue(BranchResponseMqttManagement parent, MqttManagementResponseLeafAttribute value)
        {
            // This goes through the Leaf property, so a null value throws ArgumentNullException
            // and an unchanged value raises no PropertyChanged.
            parent.Leaf = value;
        }
    } // end class BranchResponseMqttManagement_LeafFieldDescriptor
}
