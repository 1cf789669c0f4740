/*
 * Shows one Flags enum Value two ways, as a bit checklist in bitmapEditor and as a single number
 * in intBox. The number box is bound through BitmapNumberConverter, which turns the enum into a
 * decimal and parses typed numbers back into the current Value's enum type. NameRequested
 * subscriptions are passed on to the inner bitmap editor, with this control put in place of that
 * editor as the sender.
 */
using Selvorio.Controls.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;

namespace Selvorio.Controls.Common
{
    public partial class BitmapNumberEditor : UserControl
    {
        public object Value
        {
            get { return (object)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public bool ShowNumber
        {
            get { return (bool)GetValue(ShowNumberProperty); }
            set { SetValue(ShowNumberProperty, value); }
        }

        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (this.ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// Maps each caller's handler to the wrapper actually subscribed on the inner editor, so
        /// removal can find that wrapper; adding the same handler twice subscribes it only once.
        /// </summary>
        private Dictionary<BitmapEditorNameEventHandler, BitmapEditorNameEventHandler> nameHandlers = new Dictionary<BitmapEditorNameEventHandler,BitmapEditorNameEventHandler>();
        public event BitmapEditorNameEventHandler NameRequested
        {
            add
            {
                if (!nameHandlers.ContainsKey(value))
                {
                    // The wrapper puts this control in place of the inner editor as sender.
                    BitmapEditorNameEventHandler h = (sender, e) => value(this, e);
                    bitmapEditor.NameRequested += h;
                    nameHandlers[value] = h;
                }
            }
            remove
            {
                if (nameHandlers.ContainsKey(value))
                {
                    bitmapEditor.NameRequested -= nameHandlers[value];
                    nameHandlers.Remove(value);
                }
            }
        }

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (BitmapNumberEditor)d;
            editor.OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// No coercion is registered for Value here.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = 
            DependencyProperty.Register("Value", typeof(object), typeof(BitmapNumberEditor), new FrameworkPropertyMetadata(null, 
                       FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged));
        public static readonly DependencyProperty ShowNumberProperty = 
            DependencyProperty.Register("ShowNumber", typeof(bool), typeof(BitmapNumberEditor), new FrameworkPropertyMetadata(true));


        public BitmapNumberEditor()
        {
            InitializeComponent();
            // A path-only binding, resolved against intBox's inherited DataContext.
            var val = new System.Windows.Data.Binding("Value");
            val.Converter = new BitmapNumberConverter(this);
            intBox.SetBinding(DecimalBox.ValueProperty, val);
        }

        private class BitmapNumberConverter : IValueConverter
        {
            public BitmapNumberEditor Editor { get; private set; }
            public BitmapNumberConverter(BitmapNumberEditor editor)
            {
                Editor = editor;
            }

            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // The flags become a number of the enum's underlying type, so a signed enum with a
                // negative member shows a negative number. For example, members 1 and 4 show as 5.
                return System.Convert.ToDecimal(value);
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Parses the number's text as a numeric enum string of the current Value's type,
                // so 5 becomes A | C for members A=1 and C=4; Value must be non-null to supply
                // that type.
                return Enum.Parse(Editor.Value.GetType(), value.ToString());
            }
        }
    }
}
