/*
 * Lets the user pick a directory in a WPF control whose template supplies a browse button. The
 * Directory dependency property binds two-way by default, so a choice made in the folder dialog
 * flows back to the bound source. Its default, the current directory, is evaluated once when the
 * property is registered, not per instance.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Button = System.Windows.Controls.Button;
using UserControl = System.Windows.Controls.UserControl;

namespace Selvorio.Controls.Common {
    /// <summary>
    /// The template may supply a button under this name; without it the control still works, only
    /// without browsing.
    /// </summary>
    [TemplatePart(Name = "PART_BrowseButton", Type = typeof(Button))]
    public class DirectoryBox : UserControl {
        #region DirectoryProperty

        /// <summary>
        /// Gets or sets the directory to be edited.
        /// </summary>
        public DirectoryInfo Directory {
            get { return (DirectoryInfo)GetValue(DirectoryProperty); }
            set { SetValue(DirectoryProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="Directory"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty DirectoryProperty = DependencyProperty.Register(
            "Directory",
            typeof(DirectoryInfo),
            typeof(DirectoryBox),
            new FrameworkPropertyMetadata(new DirectoryInfo(System.Environment.CurrentDirectory),
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        #endregion

        #region Control Initialization

        static DirectoryBox() {
            // Makes the control look up the default style keyed by its own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DirectoryBox), new FrameworkPropertyMetadata(typeof(DirectoryBox)));
        }

        #endregion

        #region Events and event handlers

        /// <summary>
        /// Hooks the browse button of the applied template.
        /// (This method overrides <see cref="System.Windows.FrameworkElement.OnApplyTemplate"/>.)
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            if (Template != null) {
                // Hooked each time a template is applied.
                var button = Template.FindName("PART_BrowseButton", this) as Button;
                if (button != null)
                    button.Click += BrowseClicked;
            }
        }

        private void BrowseClicked(object sender, RoutedEventArgs e) {
            var fsd = new FolderBrowserDialog();
            // Seeds the dialog with the current directory, so Directory is expected to be non-null
            // here.
            fsd.SelectedPath = Directory.FullName;
            if (fsd.ShowDialog() == DialogResult.OK) {
                // Changed only when the dialog returns OK; cancelling keeps the previous
                // directory.
                Directory = new DirectoryInfo(fsd.SelectedPath);
            }
        }

        #endregion
    }
}
