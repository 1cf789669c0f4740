using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchConfirmationDefault_Descriptor : StructureDescriptor<BranchConfirmationDefault> {
        public _BranchConfirmationDefault_Descriptor() : base("BranchConfirmationDefault", "Branch Confirmation Default", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // The field list is empty, matching a class that declares no fields of its own.
            return new IFieldDescriptor[] {
            };
        }
    }
}
