/*
 * Gives the metadata framework access to the Leaf property by name. SetValue goes through the
 * property, so subclasses that lock Leaf still reject other values.
 */
using Selvorio.MetaStructure.Framework;

namespace Selvorio.Host.Messages.ACM
{
  internal class WifiManagementRequestLeafAttribute_LeafFieldDescriptor : FieldDescriptor<WifiManagementLeaf, WifiManagementRequestLeafAttribute>
  {
    public WifiManagementRequestLeafAttribute_LeafFieldDescriptor() : base("Leaf", "Leaf", "")
    {
    }

    public override WifiManagementLeaf GetValue(WifiManagementRequestLeafAttribute parent) { return parent.Leaf; }
    public override void SetValue(WifiManagementRequestLeafAttribute parent, WifiManagementLeaf value) { parent.Leaf = value; }
  }
}
