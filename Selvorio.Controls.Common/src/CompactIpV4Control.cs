/*
 * Keeps a text box holding four dot-separated decimal parts that each fit in a byte, and stops any
 * edit that would break that form. Digit, backspace and period keys are handled in ProcessCmdKey
 * and the paste message in WndProc, so the TextBox never applies them on its own. Each edit builds
 * a candidate string, checks it with MyParse, and writes it back only if it passes. Every change
 * to Text, including the intermediate ones made by ClearSelected, raises ValueChanged through
 * OnTextChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Utilities;

namespace Selvorio.Controls.Common {
    /*
	 *  Entering numbers:
	 *		acceptable chars are 0 .. 9
	 *		and they can only be entered where they don't make the number exceed 255
	 *		If a part already holds 3 digits, typing skips over the following period.
	 */
    [DefaultProperty ("Address")]
    [DefaultEvent ("ValueChanged")]
    public class CompactIpV4Control : TextBox, IGenericEditor<IpAddress>
	{		
		/// <summary>Ensures that text is a valid IP address</summary>
		private static IpAddress MyParse (string pIp)
		{
			try
			{
				var s = pIp.Split ('.');
				if (s.Length == 4)
				{
					var p = new byte [4];
					for (int i = 0; i < 4; i++) p [i] = s [i] == "" ? (byte) 0 : byte.Parse (s [i]);
					return new IpAddress (p);
				}
			}
			catch (Exception)
			{
			}
			throw new ArgumentException ("Argument does not represent a valid IP address", "pIp");
		}

		/// <summary>Makes a beep sound.</summary>
		[System.Runtime.InteropServices.DllImport ("User32.dll", EntryPoint = "MessageBeep")]
		private static extern bool MessageBeep (uint beepType);

		public static void ErrorBeep () { MessageBeep (0); }

		/// <summary>The text present in the control. This must represent a valid IP address.</summary>
		[Description ("The text present in the control. This must represent a valid IP address.")]
		[Category ("Value")]
		[DefaultValue ("0.0.0.0")]
		public override string Text {
			get { return base.Text; }
			set {
				try
				{
					// An invalid value is dropped without notice and the old text stays.
					MyParse (value);
					base.Text = value;
				}
				catch (ArgumentException) { }
			}
		}

		/// <summary>The IP address contained in the control.</summary>
		[Description ("The IP address contained in the control.")]
		[Category ("Value")]
		public IpAddress Value {
			// Throws ArgumentException if the text does not parse.
			get { return MyParse (Text); }
			// Writes base.Text directly, so the Text setter's check is skipped.
			set { base.Text = value.ToString (); }
		}

		/// <summary>Prepares a new instance</summary>
		/// <returns>a new instance of this class</returns>
		public CompactIpV4Control () : base () { Text = "0.0.0.0"; }

		/// <summary> Called whenever the address changes</summary>
		[Description ("Called whenever the address changes")]
		[Category ("Action")]
		public event EventHandler ValueChanged;

		/// <summary> Intercepts paste messages; all others are passed on.
		/// </summary>
		protected override void WndProc (ref Message m)
		{
			// The paste message is not passed on to the TextBox, so pasted text only goes in
			// through DoPaste's check.
			if (m.Msg == 0x302)
			{
				DoPaste ();
			}
			else base.WndProc (ref m);
		}

		protected override bool ProcessCmdKey (ref Message pMsg, Keys pKeyData)
		{
			if (pMsg.Msg == Const.WM_KEYDOWN || pMsg.Msg == Const.WM_SYSKEYDOWN)
			{
                // These shortcuts keep their standard TextBox handling.
                if (
                    pKeyData == (Keys.A | Keys.Control) ||
                    pKeyData == (Keys.C | Keys.Control) ||
                    pKeyData == (Keys.V | Keys.Control) ||
                    pKeyData == (Keys.Z | Keys.Control)
                )
                    return base.ProcessCmdKey(ref pMsg, pKeyData);
                // The key is masked with Const.KEY_MODIFIER before the switch; any key not listed
                // beeps and is swallowed.
                var key = (Keys) ((uint) pKeyData & Const.KEY_MODIFIER);
                switch (key)
				{
					case Keys.NumPad0:
					case Keys.D0:
						InsertChar ('0');
						break;
	
					case Keys.NumPad1:
					case Keys.D1:
						InsertChar ('1');
						break;
	
					case Keys.NumPad2:
					case Keys.D2:
						InsertChar ('2');
						break;
	
					case Keys.NumPad3:
					case Keys.D3:
						InsertChar ('3');
						break;
	
					case Keys.NumPad4:
					case Keys.D4:
						InsertChar ('4');
						break;
	
					case Keys.NumPad5:
					case Keys.D5:
						InsertChar ('5');
						break;
	
					case Keys.NumPad6:
					case Keys.D6:
						InsertChar ('6');
						break;
	
					case Keys.NumPad7:
					case Keys.D7:
						InsertChar ('7');
						break;
	
					case Keys.NumPad8:
					case Keys.D8:
						InsertChar ('8');
						break;
	
					case Keys.NumPad9:
					case Keys.D9:
						InsertChar ('9');
						break;
	
					case Keys.Back:
						DeleteChar ();
						break;

					case Keys.OemPeriod:
					case Keys.Decimal:
						InsertPeriod ();
						break;
	
					case Keys.ShiftKey:
					case Keys.ControlKey:
					case Keys.Left:
					case Keys.Right:
					case Keys.Home:
					case Keys.End:
						return base.ProcessCmdKey (ref pMsg, pKeyData);
	
					// With AcceptsTab set, Tab is refused; otherwise it goes on, for focus moves.
					case Keys.Tab:
						if (AcceptsTab)
							ErrorBeep ();
						else
							return base.ProcessCmdKey (ref pMsg, pKeyData);
						break;
	
                    default:
						ErrorBeep ();
						break;
				} // switch

				// Returning true marks the key as handled, so the TextBox does not also type it.
				return true;
			}
            return base.ProcessCmdKey (ref pMsg, pKeyData);
        }

		#region Helpers

		/// <summary> Invokes the OnValueChanged.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnTextChanged (EventArgs e)
		{
			base.OnTextChanged (e);
			OnValueChanged ();
		}

		private void InsertChar (char pChar)
		{
			ClearSelected ();
			SkipPeriodOn3Wide ();
			var s = Text.Insert (SelectionStart, pChar.ToString ());
			try
			{
				// Saved before Text is replaced so the caret can be put back after the new
				// character.
				int I = SelectionStart;
				MyParse (s);
				Text = s;
				SelectionLength = 0;
				SelectionStart = I + 1;
			}
			catch (ArgumentException)
			{
				ErrorBeep ();
			}
		}

		private void DeleteChar ()
		{
			ClearSelected ();
			if (SelectionStart > 0)
			{
				char c = Text [SelectionStart - 1];
				// Backspace never removes a period; it only steps the caret back over it.
				if (c == '.')
				{
					SelectionLength = 0;
					SelectionStart--;
				}
				else
				{
					var s = Text.Remove (SelectionStart - 1, 1);
					try
					{
						int I = SelectionStart;
						MyParse (s);
						Text = s;
						SelectionLength = 0;
						SelectionStart = I - 1;
					}
					catch (ArgumentException)
					{
						ErrorBeep ();
					}
				}
			}
		}

		private void InsertPeriod ()
		{
			ClearSelected ();
			// The caret jumps past the next period at or after it; in the last part there is none,
			// so it beeps.
			var i = Text.IndexOf ('.', SelectionStart);
			if (i < 0)
				ErrorBeep ();
			else
			{
				SelectionLength = 0;
				SelectionStart = i + 1;
			}
		}

		private void ClearSelected ()
		{
			if ((SelectionStart >= 0) && (SelectionLength > 0))
			{
				var s = Text;

				// Walks backwards so that each removal leaves lower indices unchanged, and keeps
				// periods so four parts remain.
				for (int I = SelectionStart + SelectionLength - 1; I >= SelectionStart; --I)
				{
					if (Text [I] != '.')
						s = s.Remove (I, 1);
				}
				int i = SelectionStart;
				Text = s;
				SelectionLength = 0;
				SelectionStart = i;
			}
		}

		/// <summary> If a period needs to be skipped, it will be
		/// </summary>
		private void SkipPeriodOn3Wide ()
		{
			int i = SelectionStart;
			if ((i >= 3) && (i < TextLength))
			{
				// Steps over the period only when it ends a part that already has three
				// characters.
				if ((Text [i] == '.') && (Text [i - 1] != '.') && (Text [i - 2] != '.') && (Text [i - 3] != '.'))
				{
					SelectionStart++;
				}
			}
		}

		private void DoPaste ()
		{
			try
			{
				if (System.Windows.Forms.Clipboard.ContainsText ())
				{
					var s = System.Windows.Forms.Clipboard.GetText ();
					var p = Text;
					int start = SelectionStart;
					int length = SelectionLength;
					// The candidate is the current text with the selection replaced by the
					// clipboard text; only if it parses is the paste applied.
					var n = p.Substring (0, start) + s + p.Substring (start + length);
					try
					{
						MyParse (n);
						SelectedText = s;
					}
					catch
					{
						ErrorBeep ();
					}
				}
			}
			catch (Exception ex) { System.Windows.Forms.MessageBox.Show (string.Format ("Error: Paste failed: {0}", ex.Message)); }
		}

		/// <summary>Raises the ValueChanged event.</summary>
		private void OnValueChanged ()
		{
			if (ValueChanged != null)
				ValueChanged (this, EventArgs.Empty);
		}

		#endregion // Helpers
	}
}
