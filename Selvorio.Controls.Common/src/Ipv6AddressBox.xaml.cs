/*
 * Edits an Ipv6Address through the inner text box Ipv6Box. Typed text is parsed into Value, and
 * parse errors go to a DataAdapter that serves as the box's DataContext and reports HasError and
 * Error by change notification. Coercing Value rewrites the box text when it does not already
 * parse to the same address. This makes programmatic sets show in the box while typed text stays
 * as typed. A null Value throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using Utilities;

namespace Selvorio.Controls.Common
{
	class Ipv6BoxValidationRule : ValidationRule
	{
		public override ValidationResult Validate(object value, CultureInfo cultureInfo)
		{
			try
			{
				Ipv6Address.Parse((string)value);
				return ValidationResult.ValidResult;
			}
			catch
			{
				return new ValidationResult(false, "Not a valid IPv6 address");
			}
		}
	}
	public partial class Ipv6AddressBox : UserControl
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register
			("Value", typeof(Ipv6Address), typeof(Ipv6AddressBox),
			new FrameworkPropertyMetadata(Ipv6Address.Default, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged, CoerceValue));

		private static object CoerceValue(DependencyObject d, object baseValue)
		{
			if(baseValue == null) throw new ArgumentNullException();
			Ipv6AddressBox box = d as Ipv6AddressBox;
			Ipv6Address value = baseValue as Ipv6Address;
			if(box != null && value != null)
			{
				Ipv6Address boxCurrent = null;
				// Text that does not parse counts as different, so it is replaced by the new
				// address's text.
				try { boxCurrent = Ipv6Address.Parse(box.Ipv6Box.Text); }
				catch { }
				if(boxCurrent == null || !value.Equals(boxCurrent))
					box.Ipv6Box.Text = value.ToString();
			}
			return baseValue;
		}

		private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The editor shares this property through AddOwner, so the callback runs for it too.
			Ipv6AddressBox box = d as Ipv6AddressBox;
			if(box != null)
				box.OnValueChanged(EventArgs.Empty);
		}

		public Ipv6AddressBox()
		{
			InitializeComponent();
			Ipv6Box.DataContext = dataAdapter;
		}

		/// <summary>
		/// Holds the text box's error state, raising change notification on every set so bindings
		/// on Ipv6Box update.
		/// </summary>
		class DataAdapter : NotifyPropertyChangedBase
		{
			bool hasError = false;
			public bool HasError
			{
				get { return hasError; }
				set
				{
					hasError = value;
					NotifyPropertyChanged("HasError");
				}
			}

			string error = string.Empty;
			public string Error
			{
				get { return error; }
				set
				{
					error = value;
					NotifyPropertyChanged("Error");
				}
			}
		}

		DataAdapter dataAdapter = new DataAdapter();

		public Ipv6Address Value
		{
			get { return (Ipv6Address)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		private void Ipv6BoxTextChanged(object sender, TextChangedEventArgs e)
		{
			try
			{
				// On a parse failure Value keeps its last address and the exception message
				// becomes Error. On success only HasError is reset.
				Value = Ipv6Address.Parse(Ipv6Box.Text);
				dataAdapter.HasError = false;
			}
			catch(Exception ex)
			{
				dataAdapter.HasError = true;
				dataAdapter.Error = ex.Message;
			}
		}

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}
	}
}
