/*
 * Edits a double in the text box of NumberBoxBase, keeping Value within MinValue and MaxValue.
 * Text changes arrive through HookUpDelayedTextChangeEvent, are parsed, and are written to Value.
 * Value changes rewrite the text except while the change comes from the text itself, which the
 * textChanging counter marks. Moving one bound past the other drags that bound along and pulls
 * Value inside. Outside the designer, setting an out-of-range Value throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace Selvorio.Controls.Common
{
	public class FloatBox : NumberBoxBase
	{
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register
			("Value", typeof(double), typeof(FloatBox),
			new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged, CoerceValue));

		public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register
			("MinValue", typeof(double), typeof(FloatBox),
			new FrameworkPropertyMetadata(double.MinValue, MinValuePropertyChanged));

		public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register
			("MaxValue", typeof(double), typeof(FloatBox),
			new FrameworkPropertyMetadata(double.MaxValue, MaxValuePropertyChanged));

		private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FloatBox box = (FloatBox)d;
			// While textChanging is nonzero the change came from typed text, so the text is not
			// rewritten under the user, for example "1." reformatted to "1".
			if(box.textChanging == 0)
				box.TextBox.Text = box.Value.ToString();
			box.OnValueChanged(EventArgs.Empty);
		}

		private static void MinValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FloatBox box = (FloatBox)d;
			double value = (double)e.NewValue;
			// Max is raised before Value moves, so the Value set then passes CoerceValue. With
			// range [0,10], Value 5 and MinValue set to 20, MaxValue becomes 20 and Value becomes
			// 20.
			if(box.MaxValue < value)
				box.MaxValue = value;
			if(box.Value < value)
				box.Value = value;
		}

		private static void MaxValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			FloatBox box = (FloatBox)d;
			double value = (double)e.NewValue;
			if(box.MinValue > value)
				box.MinValue = value;
			if(box.Value > value)
				box.Value = value;
		}

		private static object CoerceValue(DependencyObject d, object o)
		{
			FloatBox box = (FloatBox)d;
			double value = (double)o;
			// The range check is skipped in design mode. Elsewhere the exception from a typed
			// value is caught in TextBoxTextChanged and shown as a validation error.
			if(!DesignerProperties.GetIsInDesignMode(box) && (value < box.MinValue || value > box.MaxValue))
				throw new ArgumentException(string.Format("Value is not in range [{0}, {1}]", box.MinValue, box.MaxValue));
			return value;
		}

		int textChanging = 0;
		public FloatBox()
		{
			TextBox.Text = Value.ToString();
			HookUpDelayedTextChangeEvent(TextBoxTextChanged);
			TextBox.LostFocus += TextBoxLostFocus;
		}

		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public double MinValue
		{
			get { return (double)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}

		public double MaxValue
		{
			get { return (double)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}

		protected override void Increment(int howMuch)
		{
			// Clamps rather than letting CoerceValue throw. With Value 9.5, MaxValue 10 and
			// howMuch 1, Value becomes 10.
			Value = Math.Min(MaxValue, Math.Max(MinValue, Value + howMuch));
		}

		#region event handlers

		private void TextBoxTextChanged()
		{
			// Marks the Value set below as coming from the text, so ValuePropertyChanged leaves
			// the text alone.
			textChanging++;
			try
			{
				double newValue = Double.Parse(TextBox.Text);
				if(Value != newValue)
					Value = newValue;
				NumberValidationResult = ValidationResult.ValidResult;
			}
			catch(Exception ex)
			{
				// Both parse failures and out-of-range values from CoerceValue land here, and
				// Value keeps its previous number.
				NumberValidationResult = new ValidationResult(false, ex.Message);
			}
			finally
			{
				textChanging--;
			}
		}

		private void TextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			TextBoxTextChanged();
			// On leaving the box the text is reset to Value's own text, so rejected text reverts
			// to the last accepted number.
			TextBox.Text = Value.ToString();
		}

		#endregion
	}
}
