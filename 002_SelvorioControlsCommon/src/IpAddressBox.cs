using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using Utilities;
using System.Windows.Controls.Primitives;

namespace Selvorio.Controls.Common
{
	/// <summary>
	/// Accepts a string only if IpAddress.Parse does not throw.
	/// </summary>
	class IpBoxValidationRule : ValidationRule
	{
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			try
			{
				IpAddress.Parse((string)value);
				return ValidationResult.ValidResult;
			}
			catch
			{
				return new ValidationResult(false, "Not a valid IP address");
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
		/// Shares IpAddressBox's Value property, and the accessors read and write it on the inner
		/// box.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = IpAddressBox.ValueProperty.AddOwner(typeof(IpAddressEditor));

		public IpAddress Value
		{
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
			OnValueChanged(EventArgs.Empty);
		}

		ValueGetter<IEnumerable<SelectionTreeNode<IpAddress>>> selectionGenerator = null;
		/// <summary>
		/// Calling this shows the "..." button; the generator is called on each click, so the
		/// choices are built fresh each time.
		/// </summary>
		public void SetSelectors(ValueGetter<IEnumerable<SelectionTreeNode<IpAddress>>> selectionGenerator)
		{
			btnSelections.Width = 20;
			btnSelections.Visibility = Visibility.Visible;
			this.selectionGenerator = selectionGenerator;
		}
		private void btnSelections_Click(object sender, RoutedEventArgs e)
		{
			if(selectionGenerator != null)
			{
				// Picking a menu entry sets the inner box's address.
				btnSelections.ContextMenu = SelectionTreeNodeToMenuConverter<IpAddress>.Menuize(selectionGenerator(), m => ipv4Box.Value = m);
				btnSelections.ContextMenu.IsOpen = true;
			}
		}
	}
}
