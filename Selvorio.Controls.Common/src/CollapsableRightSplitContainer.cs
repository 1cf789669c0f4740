/*
 * Split container variant whose Orientation override supplies DockStyle.Right to the
 * CollapsableSplitContainer base.
 */
using System.Windows.Forms;
using Selvorio.Resources.Common;

namespace Selvorio.Controls.Common
{
    public class CollapsableRightSplitContainer : CollapsableSplitContainer
    {
        protected override DockStyle Orientation
        {
            get { return DockStyle.Right; }
        }
    }
}
