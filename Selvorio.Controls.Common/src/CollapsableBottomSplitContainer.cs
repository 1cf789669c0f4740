/*
 * Split container variant whose Orientation override supplies DockStyle.Bottom to the
 * CollapsableSplitContainer base.
 */
using System.Windows.Forms;
using Selvorio.Resources.Common;

namespace Selvorio.Controls.Common
{
    public class CollapsableBottomSplitContainer : CollapsableSplitContainer
    {
        protected override DockStyle Orientation
        {
            get { return DockStyle.Bottom; }
        }
    }
}
