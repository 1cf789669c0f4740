/*
 * Extends DecimalBox to accept only whole numbers and to show them in decimal or hex. Overrides of
 * the value, minimum and maximum checks reject fractional numbers before DecimalBox's own checks
 * run. DecimalToString and StringToDecimal handle the "0x" form in hex mode. Changing DisplayMode
 * rewrites the text inside the textChanging guard, in the new format.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace Selvorio.Controls.Common
{
	public enum IntegerBoxDisplayMode
	{
		Decimal,
		Hex
	}
	public class IntegerBox : DecimalBox
	{
		public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register
			("DisplayMode", typeof(IntegerBoxDisplayMode), typeof(IntegerBox), new FrameworkPropertyMetadata(IntegerBoxDisplayMode.Decimal, FrameworkPropertyMetadataOptions.AffectsRender, DisplayModePropertyChanged));

		private static void DisplayModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			IntegerBox ib = (IntegerBox)d;
			// The guard wraps the text rewrite, and finally restores the counter even if
			// formatting throws.
			ib.textChanging++;
			try { ib.TextBox.Text = ib.DecimalToString(ib.Value); }
			finally { ib.textChanging--; }
		}

		public IntegerBoxDisplayMode DisplayMode
		{
			get { return (IntegerBoxDisplayMode)GetValue(DisplayModeProperty); }
			set
			{
				if(value != DisplayMode)
					SetValue(DisplayModeProperty, value);
			}
		}

		protected override ValidationResult ValidateStringValue(string value)
		{
			return base.ValidateStringValue(value);
		}

		protected override ValidationResult ValidateDecimalValue(decimal value)
		{
			// value must not be fractional
			if(IsFractional(value))
				return new ValidationResult(false, "Value cannot be fractional");
			return base.ValidateDecimalValue(value);
		}

		protected override ValidationResult ValidateMinValue(decimal value)
		{
			if(IsFractional(value))
				return new ValidationResult(false, "Minimum value cannot be fractional");
			return base.ValidateMinValue(value);
		}

		protected override ValidationResult ValidateMaxValue(decimal value)
		{
			if(IsFractional(value))
				return new ValidationResult(false, "Maximum value cannot be fractional");
			return base.ValidateMaxValue(value);
		}

		private static bool IsFractional(decimal d)
		{
			// For example 2.5 truncates to 2, so it is fractional, while -3 is not.
			return Math.Truncate(d) != d;
		}

		protected override string DecimalToString(decimal value)
		{
			// Hex output casts the magnitude to ulong and keeps the sign, e.g. 255 shows as "0xFF"
			// and -255 as "-0xFF", so StringToDecimal reads it back as the same number.
			return DisplayMode == IntegerBoxDisplayMode.Hex ? string.Format(Value < 0 ? "-0x{0}" : "0x{0}", ((ulong)Math.Abs(Value)).ToString("X")) : base.DecimalToString(value);
		}

		protected override decimal StringToDecimal(string str)
		{
			bool hex = DisplayMode == IntegerBoxDisplayMode.Hex;
			// In hex mode a leading minus is stripped and the rest negated, so "-0xFF" reads as
			// -255.
			if(hex && str.StartsWith("-", StringComparison.Ordinal))
				return -StringToDecimal(str.Substring(1));
			// A "0x" prefix in either case switches to hex even in decimal mode, so "0x10" reads
			// as 16.
			if(str.StartsWith("0x", StringComparison.CurrentCultureIgnoreCase))
			{
				str = str.Substring(2);
				hex = true;
			}
			// The prefix and sign are removed first because hex parsing of ulong accepts neither.
			// The ulong result converts to decimal.
			return hex ? ulong.Parse(str, System.Globalization.NumberStyles.HexNumber) : base.StringToDecimal(str);
		}
	}
}
