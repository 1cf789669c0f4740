using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchRequestDefault_Descriptor : StructureDescriptor<BranchRequestDefault> {
        public _BranchRequestDefault_Descriptor() : base("BranchRequestDefault", "Branch Request Default", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // The field list is empty, matching a class that declares no fields of its own.
            return new IFieldDescriptor[] {
            };
        }
    }
}
