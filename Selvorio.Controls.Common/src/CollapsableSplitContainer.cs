using System.Windows.Forms;

namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Split container one of whose panels folds away toward the side that Orientation names: Top
    /// folds Panel1 of a horizontal split, Bottom folds Panel2 of a horizontal split, Left and
    /// Right fold Panel1 or Panel2 of a vertical split. A thin arrow button at the inner edge of
    /// the panel that stays toggles it.
    /// </summary>
    public abstract class CollapsableSplitContainer : SplitContainer
    {
        private const int ButtonThickness = 14;

        private readonly Button collapseButton;

        /// <summary>
        /// The side the collapsing panel folds toward.
        /// </summary>
        protected abstract DockStyle Orientation { get; }

        protected CollapsableSplitContainer()
        {
            DockStyle side = Orientation;
            base.Orientation = side == DockStyle.Top || side == DockStyle.Bottom
                ? System.Windows.Forms.Orientation.Horizontal
                : System.Windows.Forms.Orientation.Vertical;

            collapseButton = new Button { FlatStyle = FlatStyle.Popup, TabStop = false, Padding = Padding.Empty };
            collapseButton.Click += (sender, e) => IsCollapsed = !IsCollapsed;
            // The button sits in the staying panel, on the edge that faces the folding one.
            collapseButton.Dock = side;
            if (side == DockStyle.Top || side == DockStyle.Bottom)
                collapseButton.Height = ButtonThickness;
            else
                collapseButton.Width = ButtonThickness;
            StayingPanel.Controls.Add(collapseButton);
            // Controls added later are docked after the button, so a filling one leaves it room.
            StayingPanel.ControlAdded += (sender, e) => collapseButton.SendToBack();
            UpdateButton();
        }

        private bool FoldsPanel1 { get { return Orientation == DockStyle.Top || Orientation == DockStyle.Left; } }

        private SplitterPanel StayingPanel { get { return FoldsPanel1 ? Panel2 : Panel1; } }

        public bool IsCollapsed
        {
            get { return FoldsPanel1 ? Panel1Collapsed : Panel2Collapsed; }
            set
            {
                if (value == IsCollapsed)
                    return;
                if (FoldsPanel1)
                    Panel1Collapsed = value;
                else
                    Panel2Collapsed = value;
                UpdateButton();
            }
        }

        /// <summary>
        /// The arrow points the way the next click moves the folding panel.
        /// </summary>
        private void UpdateButton()
        {
            bool toward = !IsCollapsed;
            switch (Orientation)
            {
                case DockStyle.Top: collapseButton.Text = toward ? "^" : "v"; break;
                case DockStyle.Bottom: collapseButton.Text = toward ? "v" : "^"; break;
                case DockStyle.Left: collapseButton.Text = toward ? "<" : ">"; break;
                default: collapseButton.Text = toward ? ">" : "<"; break;
            }
        }
    }
}
