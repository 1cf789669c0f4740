using Selvorio.MetaStructure.Framework;
using System.Collections.Generic;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    /// <summary>
    /// The complete description of the <see cref="BranchResponseMqttManagement"/> Class.
    /// </summary>
    class _BranchResponseMqttManagement_Descriptor : StructureDescriptor<BranchResponseMqttManagement>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public _BranchResponseMqttManagement_Descriptor()
            : base("BranchResponseMqttManagement", "Branch Response MQTT Management", "", null)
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
                new BranchResponseMqttManagement_LeafFieldDescriptor(),
            };
        }
    } // end class _BranchResponseMqttManagement_Descriptor
}
