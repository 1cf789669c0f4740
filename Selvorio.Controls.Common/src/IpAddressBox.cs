/*
 * Two IPv4 controls: IpAddressBox, a TextBox whose text is parsed into an IpAddress Value, and
 * IpAddressEditor, which wraps such a box as ipv4Box. IpBoxValidationRule decides validity by
 * whether IpAddress.Parse throws. Text updates Value only when the parsed address differs, and
 * Value rewrites the text only when the text does not already parse to it, so each update stops
 * after one round. The editor can show a button whose context menu is built from a caller-supplied
 * generator on each click.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using Utilities;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Selvorio.Controls.Common
{
	class IpBoxValidationRule : ValidationRule
	{
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			try
			{
				// Any exception counts as invalid, including text that is not a string.
				IpAddress.Parse((string)value);
				return ValidationResult.ValidResult;
			}
			catch
			{
				return new ValidationResult(false, "Not a valid IP address");
			}
		}
	}
	/// <summary>
	/// Text box for one IPv4 address. Text that parses sets Value; other text only marks the box
	/// red with the reason as tooltip, and Value keeps its last good address.
	/// </summary>
	public class IpAddressBox : TextBox
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register
			("Value", typeof(IpAddress), typeof(IpAddressBox),
			new FrameworkPropertyMetadata(IpAddress.Default, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged));

		/// <summary>
		/// The editors share this property through AddOwner, so the callback also runs for them and
		/// acts only on a box.
		/// </summary>
		private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			IpAddressBox box = d as IpAddressBox;
			if(box == null)
				return;
			IpAddress value = e.NewValue as IpAddress;
			// Text already naming this address is left as typed.
			if(value != null && !value.Equals(box.ParsedText()))
				box.Text = value.ToString();
			box.OnValueChanged(EventArgs.Empty);
		}

		Brush normalBorderBrush;

		public IpAddressBox()
		{
			// Keeps the starting brush so it can be restored once red invalid text becomes valid
			// again.
			normalBorderBrush = BorderBrush;
			Text = Value == null ? string.Empty : Value.ToString();
		}

		public IpAddress Value
		{
			get { return (IpAddress)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if(ValueChanged != null)
				ValueChanged(this, e);
		}

		IpAddress ParsedText()
		{
			try { return IpAddress.Parse(Text); }
			catch { return null; }
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			ValidationResult result = new IpBoxValidationRule().Validate(Text, CultureInfo.CurrentCulture);
			if(result.IsValid)
			{
				BorderBrush = normalBorderBrush;
				ClearValue(ToolTipProperty);
				// Parsed again because the rule keeps only validity, not the address.
				IpAddress parsed = IpAddress.Parse(Text);
				if(!parsed.Equals(Value))
					Value = parsed;
			}
			else
			{
				BorderBrush = Brushes.Red;
				ToolTip = result.ErrorContent;
			}
		}
	}

	public partial class IpAddressEditor : UserControl
	{
		public IpAddressEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The editor registers as a second owner of the box's property, and its Value property
		/// reads and writes the inner ipv4Box rather than the editor itself.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = IpAddressBox.ValueProperty.AddOwner(typeof(IpAddressEditor));

		public IpAddress Value
		{
			// Reads the inner box, so the editor's Value is always the address that box holds.
			get { return (IpAddress)ipv4Box.GetValue(ValueProperty); }
			set { ipv4Box.SetValue(ValueProperty, value); }
		}

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}
		private void ipv4Box_AddressChanged(object sender, EventArgs e)
		{
			// Raises the editor's ValueChanged for a change event coming from the inner box.
			OnValueChanged(EventArgs.Empty);
		}

		ValueGetter<IEnumerable<SelectionTreeNode<IpAddress>>> selectionGenerator = null;
		public void SetSelectors(ValueGetter<IEnumerable<SelectionTreeNode<IpAddress>>> selectionGenerator)
		{
			// The button stays hidden until a generator is supplied; this makes it 20 wide and
			// visible.
			btnSelections.Width = 20;
			btnSelections.Visibility = Visibility.Visible;
			this.selectionGenerator = selectionGenerator;
		}
		private void btnSelections_Click(object sender, RoutedEventArgs e)
		{
			if(selectionGenerator != null)
			{
				// The generator is called on each click, so the menu reflects current choices.
				// Picking an item sets the inner box's Value, which rewrites its text.
				btnSelections.ContextMenu = SelectionTreeNodeToMenuConverter<IpAddress>.Menuize(selectionGenerator(), m => ipv4Box.Value = m);
				btnSelections.ContextMenu.IsOpen = true;
			}
		}
	}
}
