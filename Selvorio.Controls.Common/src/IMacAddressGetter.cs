using System.Collections.Generic;
using Utilities;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Supplies the preset MAC addresses a MacAddressEditor offers, as a tree of menu entries.
    /// </summary>
    public interface IMacAddressGetter
    {
        IEnumerable<SelectionTreeNode<MacAddress>> GetRootNodes();
    }
}
