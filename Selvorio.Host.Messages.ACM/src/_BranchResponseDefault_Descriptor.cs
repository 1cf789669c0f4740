using System.Collections.Generic;
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM {
    internal class _BranchResponseDefault_Descriptor : StructureDescriptor<BranchResponseDefault> {
        public _BranchResponseDefault_Descriptor() : base("BranchResponseDefault", "Branch Response Default", "", null) { }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
            // The field list is empty, matching a class that declares no fields of its own.
            return new IFieldDescriptor[] {
            };
        }
    }
}
