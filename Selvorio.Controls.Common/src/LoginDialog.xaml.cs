/*
 * Code-behind for a WPF login window: callers may prefill the user name, show it as a modal
 * dialog, and read the user name and password once the OK or Cancel handler has set DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Selvorio.Controls.Common {
  /// <summary>
  /// Interaction logic for LoginDialog.xaml
  /// </summary>
  public partial class LoginDialog : Window {
    public LoginDialog() {
      this.InitializeComponent();
    }

    public string GetUser() {
      return txtUser.Text;
    }
    public string GetPassword() {
      return txtPassword.Password;
    }
    public void SetUser(string user) {
      // A null user name becomes an empty box; call this before the window loads so the Loaded
      // handlers can choose which box gets focus.
      txtUser.Text = user ?? "";
    }

    private void OKClicked(object sender, RoutedEventArgs e) {
      DialogResult = true;
    }

    private void CancelClicked(object sender, RoutedEventArgs e) {
      DialogResult = false;
    }

    /// <summary>
    /// When a user name is already filled in, focus skips straight to the password box.
    /// </summary>
    private void UserTextboxLoaded(object sender, RoutedEventArgs e) {
      if (!string.IsNullOrEmpty(txtUser.Text)) {
        Keyboard.Focus(txtPassword);
      }
    }

    private void PasswordBoxLoaded(object sender, RoutedEventArgs e) {
      if (string.IsNullOrEmpty(txtUser.Text)) {
        Keyboard.Focus(txtUser);
      }
    }
  }
}
