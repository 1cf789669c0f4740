/*
 * Gives the metadata framework access to the Leaf classifier of any response leaf by name and
 * label. SetValue goes through the virtual Leaf property, so guarded subclasses throw on a
 * different value.
 */
using Selvorio.MetaStructure.Framework;
using Utilities;

namespace Selvorio.Host.Messages.ACM
{
    internal class BluetoothManagementResponseLeafAttribute_LeafFieldDescriptor : FieldDescriptor<BluetoothManagementLeaf, BluetoothManagementResponseLeafAttribute>
    {
        public BluetoothManagementResponseLeafAttribute_LeafFieldDescriptor()
            : base(@"Leaf", @"Leaf", @"")
        { }

        public override BluetoothManagementLeaf GetValue(BluetoothManagementResponseLeafAttribute parent)
        {
            return parent.Leaf;
        }

        public override void SetValue(BluetoothManagementResponseLeafAttribute parent, BluetoothManagementLeaf value)
        {
            parent.Leaf = value;
        }
    }
}
