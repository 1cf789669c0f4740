/*
 * Edits an enum value through a combo box listing the names of the value's type and a number box
 * showing the value as a number. Value accepts only an enum or null, and when its runtime type
 * changes RefreshNames rebuilds the list of names. NameRequested handlers may supply each name in
 * place of its ToString text. The combo's selected index and the number box are both bound to
 * Value through converters. These converters map an index or a number to a member of the current
 * Value's enum type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Utilities;
using System.Windows.Controls.Primitives;

namespace Selvorio.Controls.Common
{
	/// <summary>
	/// Interaction logic for EnumEditor.xaml
	/// </summary>
	public partial class EnumEditor : UserControl
	{
		public EnumEditor()
		{
			InitializeComponent();
			// Both controls use this editor as DataContext, so the "Value", "ShowNumber" and
			// "NumberDisplayMode" paths bind to the editor's own properties.
			combo.DataContext = this;
			combo.ItemsSource = names;
			SetSelectedIndexBinding();
			intBox.DataContext = this;
			// The converter holds the editor so that ConvertBack can read the enum type of the
			// current Value.
			intBox.SetBinding(DecimalBox.ValueProperty, new Binding("Value") { Converter = new IntBoxValueConverter(this) });
			// The number box follows ShowNumber and NumberDisplayMode.
			intBox.SetBinding(VisibilityProperty, new Binding("ShowNumber") { Converter = new BooleanToVisibilityConverter() });
			intBox.SetBinding(IntegerBox.DisplayModeProperty, new Binding("NumberDisplayMode"));
		}

		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register
			("Value", typeof(object), typeof(EnumEditor),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				ValuePropertyChanged, CoerceValueProperty));

		private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			EnumEditor edit = (EnumEditor)d;
			edit.OnValueChanged(EventArgs.Empty);
			Type oldType = e.OldValue == null ? null : e.OldValue.GetType();
			Type newType = e.NewValue == null ? null : e.NewValue.GetType();
			// The list is rebuilt only when the type changes. Moving from one member of an enum to
			// another keeps the list, while null to an enum value, or one enum type to another,
			// rebuilds it.
			if(oldType != newType)
			{
				edit.RefreshNames();
			}
		}

		/// <summary>
		/// A null value passes and leaves the name list empty. Any non-enum value makes the set
		/// throw ArgumentException.
		/// </summary>
		private static object CoerceValueProperty(DependencyObject d, object o)
		{
			if(o == null)
			{
				return o;
			}
			Type t = o.GetType();
			if(!t.IsEnum)
			{
				throw new ArgumentException("object to edit must be an enum");
			}
			return o;
		}

		public object Value
		{
			get { return GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public event EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		public static readonly DependencyProperty ShowNumberProperty = DependencyProperty.Register
			("ShowNumber", typeof(bool), typeof(EnumEditor), new FrameworkPropertyMetadata(true));

		public bool ShowNumber
		{
			get { return (bool)GetValue(ShowNumberProperty); }
			set { SetValue(ShowNumberProperty, value); }
		}

		public static readonly DependencyProperty NumberDisplayModeProperty = DependencyProperty.Register
			("NumberDisplayMode", typeof(IntegerBoxDisplayMode), typeof(EnumEditor), new FrameworkPropertyMetadata(IntegerBoxDisplayMode.Decimal));

		public IntegerBoxDisplayMode NumberDisplayMode
		{
			get { return (IntegerBoxDisplayMode)GetValue(NumberDisplayModeProperty); }
			set { SetValue(NumberDisplayModeProperty, value); }
		}



		public event EnumEditorNameEventHandler NameRequested
		{
			add
			{
				nameRequested += value;
				// Adding or removing a handler rebuilds the names at once, so the combo shows the
				// new naming without waiting for Value to change.
				RefreshNames();
			}
			remove
			{
				nameRequested -= value;
				RefreshNames();
			}
		}

		event EnumEditorNameEventHandler nameRequested;

		protected virtual void OnNameRequested(EnumEditorNameEventArgs e)
		{
			if(nameRequested != null)
			{
				nameRequested(this, e);
			}
		}

		/// <summary>
		/// The combo's ItemsSource. Item i is the name of the i-th entry of Enum.GetValues for the
		/// current type.
		/// </summary>
		SuspendableObservableCollection<string> names = new SuspendableObservableCollection<string>();

		private void SetSelectedIndexBinding()
		{
			combo.SetBinding(Selector.SelectedIndexProperty, new Binding("Value") { Converter = new ComboSelectedIndexConverter(this) });
		}

		private void ClearSelectedIndexBinding()
		{
			BindingOperations.ClearBinding(combo, Selector.SelectedIndexProperty);
		}

		private void RefreshNames()
		{
			// The index binding is detached while the list is cleared and refilled, so index
			// changes during the rebuild are not pushed back into Value through ConvertBack.
			ClearSelectedIndexBinding();
			names.SuspendChangeEvents();
			names.Clear();
			// With a null Value the list stays empty.
			if(Value != null)
				foreach(object item in Enum.GetValues(Value.GetType()))
				{
					EnumEditorNameEventArgs e = new EnumEditorNameEventArgs(item);
					// Handlers see the member in e.Value and may overwrite e.Name, which starts as
					// the member's ToString text.
					OnNameRequested(e);
					names.Add(e.Name);
				}
			names.ResumeChangeEvents();
			// Re-binding reads Value again, so the combo selects the right entry in the rebuilt
			// list.
			SetSelectedIndexBinding();
		}

		class ComboSelectedIndexConverter : IValueConverter
		{
			public EnumEditor Editor { get; private set; }
			public ComboSelectedIndexConverter(EnumEditor editor) { Editor = editor; }
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				if(value == null)
				{
					return -1;
				}
				else
				{
					// Uses the same Enum.GetValues order as RefreshNames, so the index matches the
					// list. A value that is no declared member, such as a number cast to the enum,
					// gives -1 and nothing is selected.
					return Array.IndexOf(Enum.GetValues(value.GetType()), value);
				}
			}

			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				int i = (int)value;
				if(i < 0)
				{
					return null;
				}
				// Maps the index back through the current Value's type. Index 2 gives the third
				// entry of Enum.GetValues.
				return Enum.GetValues(Editor.Value.GetType()).GetValue(i);
			}
		}

		class IntBoxValueConverter : IValueConverter
		{
			public EnumEditor Editor { get; private set; }
			public IntBoxValueConverter(EnumEditor editor) { Editor = editor; }
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				if(value == null)
				{
					// UnsetValue leaves the number box's Value untouched while the editor has no
					// value.
					return DependencyProperty.UnsetValue;
				}
				else
				{
					return util.ConvertType<decimal>(value);
				}
			}

			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				if(value == null || Editor.Value == null)
				{
					return DependencyProperty.UnsetValue;
				}
				else
				{
					try
					{
						// Parses the box's number text as a number of the current enum type. For
						// example "3" gives the member with value 3, even if no member is declared
						// with it.
						return Enum.Parse(Editor.Value.GetType(), value.ToString());
					}
					catch(OverflowException)
					{
						// A number too large for the enum's underlying type raises
						// OverflowException. The edit then falls back to the enum's zero value, so
						// with a byte-based enum, 300 becomes 0.
						return Enum.Parse(Editor.Value.GetType(), "0");
					}
				}
			}
		}
	}

	/// <summary>
	/// Carries one enum member to NameRequested handlers. Name starts as the member's ToString text
	/// and a handler may replace it.
	/// </summary>
	public class EnumEditorNameEventArgs : EventArgs
	{
		public object Value { get; private set; }
		public string Name { get; set; }
		public EnumEditorNameEventArgs(object value)
		{
			Value = value;
			Name = value.ToString();
		}
	}
}
