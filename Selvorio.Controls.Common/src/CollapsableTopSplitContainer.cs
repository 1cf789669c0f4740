/*
 * Split container variant whose Orientation override supplies DockStyle.Top to the
 * CollapsableSplitContainer base.
 */
using System.Windows.Forms;
using Selvorio.Resources.Common;

namespace Selvorio.Controls.Common
{
    public class CollapsableTopSplitContainer : CollapsableSplitContainer
    {
        protected override DockStyle Orientation
        {
            get { return DockStyle.Top; }
        }
    }
}
