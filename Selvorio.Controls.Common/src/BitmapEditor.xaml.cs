/*
 * Edits a Flags enum value as a list with one row per nonzero member, so each member's bits can be
 * switched on or off. The control owns a BitmapEditorValueList as the list's ItemsSource. That
 * list reports how many nonzero members the current Value's type has and builds a small row object
 * per index on demand. Every Value change, and every new NameRequested or EnabledStateRequested
 * subscriber, resets the list so all rows are read again. Each row computes its value, label,
 * enabled state and check state live from the editor, and writes back by rebuilding Value from
 * bits.
 */
using Selvorio.Controls.Common;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Selvorio.Controls.Common
{
    public partial class BitmapEditor : UserControl
    {
        /// <summary>
        /// Raised from the Value property-changed callback, so it fires for changes made by
        /// bindings, by code or by a row's IsSet setter alike.
        /// </summary>
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (this.ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// Holds the enum being edited, boxed; coercion rejects any non-null value that is not a
        /// Flags enum, and null shows an empty list.
        /// </summary>
        public object Value
        {
            get { return (object)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private event BitmapEditorNameEventHandler nameRequested;
        /// <summary>
        /// Adding a handler resets the list so labels already shown are fetched again through it;
        /// removing one triggers no reset, so labels refresh at the next Value change.
        /// </summary>
        public event BitmapEditorNameEventHandler NameRequested
        {
            add
            {
                nameRequested += value;
                ((BitmapEditorValueList)lst.ItemsSource).NotifyChanged();
            }
            remove { nameRequested -= value; }
        }

        private event BitmapEditorEnabledEventHandler enabledStateRequested;
        /// <summary>
        /// Same reset-on-add behaviour as NameRequested, applied to each row's enabled state.
        /// </summary>
        public event BitmapEditorEnabledEventHandler EnabledStateRequested
        {
            add
            {
                enabledStateRequested += value;
                ((BitmapEditorValueList)lst.ItemsSource).NotifyChanged();
            }
            remove { enabledStateRequested -= value; }
        }

        public System.Windows.Controls.Orientation Orientation
        {
            get { return (System.Windows.Controls.Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public BitmapEditor()
        {
            InitializeComponent();
            lst.DataContext = this;
            // lst exists only after InitializeComponent, so this must follow it; the list
            // subscribes itself to this editor's ValueChanged.
            lst.ItemsSource = new BitmapEditorValueList(this);
        }

        protected virtual void OnNameRequested(BitmapEditorNameEventArgs e)
        {
            if (nameRequested != null)
                nameRequested(this, e);
        }

        protected virtual void OnEnabledStateRequested(BitmapEditorEnabledEventArgs e)
        {
            if (enabledStateRequested != null)
                enabledStateRequested(this, e);
        }

        /// <summary>
        /// The label starts as the member name, and handlers run in turn and may overwrite Name;
        /// whatever is left at the end is returned, possibly null.
        /// </summary>
        private String GetName(Type type, String value)
        {
            var e = new BitmapEditorNameEventArgs(type, value);
            this.OnNameRequested(e);
            return e.Name;
        }

        /// <summary>
        /// Starts as enabled; any handler may set IsEnabled to false, and the value left after all
        /// handlers is returned.
        /// </summary>
        private bool GetIsEnabled(object value)
        {
            var e = new BitmapEditorEnabledEventArgs(value);
            this.OnEnabledStateRequested(e);
            return e.IsEnabled;
        }

        /// <summary>
        /// Turns any integral enum or number into a 64-bit pattern so masks compare whatever the
        /// underlying type is. Signed types pass through Int64 and are sign-extended, so an sbyte
        /// -1 becomes all 64 bits set.
        /// </summary>
        private static ulong ToBits(object value)
        {
            switch (Convert.GetTypeCode(value))
            {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return unchecked((ulong)Convert.ToInt64(value));
                default:
                    return Convert.ToUInt64(value);
            }
        }

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var editor = (BitmapEditor)d;
            editor.OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Coercion only checks: null passes through, and anything other than an enum carrying
        /// FlagsAttribute on its own type throws ArgumentException, so the assignment fails rather
        /// than being adjusted.
        /// </summary>
        private static object CoerceValueProperty(DependencyObject d, object o)
        {
            if (o == null)
                return o;

            Type type = o.GetType();
            if (!type.IsEnum)
                throw new ArgumentException("object to edit must be an enum");
            if (!type.GetCustomAttributes(typeof(FlagsAttribute), false).Any())
                throw new ArgumentException("object to edit must be marked as 'Flags'");
            return o;
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(BitmapEditor), new FrameworkPropertyMetadata(null,
                       FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged, CoerceValueProperty));

        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(BitmapEditor),
            new FrameworkPropertyMetadata(Orientation.Vertical));

        /// <summary>
        /// One row, identified only by its index among the enum's nonzero members; it caches
        /// nothing and recomputes every property from Editor.Value on each read, so Editor.Value
        /// must be non-null.
        /// </summary>
        private class BitmapEditorValueStructure
        {
            public BitmapEditor Editor { get; private set; }
            public int Index { get; private set; }
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public BitmapEditorValueStructure(BitmapEditor editor, int idx)
            {
                Editor = editor;
                Index = idx;
            }

            protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, e);
            }

            /// <summary>
            /// For an enum None=0, A=1, B=2, AB=3 the indices 0, 1 and 2 give A, B and AB; None
            /// gets no row.
            /// </summary>
            public object Value { get { return GetEnumValueForIndex(Editor.Value.GetType(), Index); } }
            public String Name { get { return GetEnumNameForIndex(Editor.Value.GetType(), Index); } }
            /// <summary>
            /// A null label from a NameRequested handler hides the row.
            /// </summary>
            public bool IsVisible { get { return Name != null; } }
            public bool IsEnabled { get { return Editor.GetIsEnabled(Value); } }

            /// <summary>
            /// True when every bit of the member is set, null when only some are, false when none.
            /// With Value = A (1), the AB row has mask 3 and 3 &amp; 1 = 1, neither 3 nor 0, so it
            /// shows null.
            /// </summary>
            public bool? IsSet
            {
                get
                {
                    var mask = ToBits(Value);
                    var actual = ToBits(Editor.Value);
                    if ((mask & actual) == mask)
                        return true;
                    else if ((mask & actual) != 0)
                        return null;
                    else
                        return false;
                }
                set
                {
                    // The indeterminate state can be shown but not written.
                    if (!value.HasValue)
                        throw new NotSupportedException();
                    var mask = ToBits(Value);
                    var actual = ToBits(Editor.Value);
                    // Checking sets all of the member's bits and unchecking clears them all, so
                    // unchecking AB in the example above also clears A and B.
                    if (value.Value)
                        actual |= mask;
                    else
                        actual &= ~mask;
                    // Assigning Value raises ValueChanged, which resets the list so every row,
                    // overlapping members included, reads its state again.
                    Editor.Value = Enum.ToObject(Editor.Value.GetType(), actual);
                }
            }

            /// <summary>
            /// Uses the same member order and the same zero-skip as GetEnumNameForIndex and
            /// GetNumItems, which keeps value, name and count aligned per index; an index past the
            /// end throws.
            /// </summary>
            private object GetEnumValueForIndex(Type type, int targetIdx)
            {
                int idx = 0;
                foreach (var val in Enum.GetValues(type))
                {
                    if (ToBits(val) == 0)
                        continue;
                    if (idx == targetIdx)
                        return val;
                    ++idx;
                }
                throw new InvalidOperationException();
            }

            private String GetEnumNameForIndex(Type type, int targetIdx)
            {
                int idx = 0;
                foreach (var val in Enum.GetNames(type))
                {
                    if (ToBits(Enum.Parse(type, val)) == 0)
                        continue;
                    if (idx == targetIdx)
                    {
                        var retVal = Editor.GetName(type, val);
                        // Doubling makes a label shown as WPF access-key text keep a literal
                        // underscore; null passes through so the row stays hidden.
                        if (retVal != null)
                            retVal = retVal.Replace("_", "__");
                        return retVal;
                    }
                    ++idx;
                }
                throw new InvalidOperationException();
            }

        }

        //Fixed size virtualized list. Allows us to show a fixed number of items.
        private class BitmapEditorValueList : VirtualFixedSizeBindableList<BitmapEditorValueStructure>
        {
            public BitmapEditor Editor { get; private set; }

            public BitmapEditorValueList(BitmapEditor editor)
            {
                Editor = editor;
                Editor.ValueChanged += (sender, e) => NotifyChanged();
            }

            /// <summary>
            /// A Reset makes the bound list ask again for count and items, which builds every row
            /// anew.
            /// </summary>
            public void NotifyChanged()
            {
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }

            /// <summary>
            /// Counts nonzero members by name, or zero when no value is set; for None, A, B, AB
            /// this gives 3.
            /// </summary>
            protected override int GetNumItems()
            {
                if (Editor.Value == null)
                    return 0;
                Type type = Editor.Value.GetType();
                return Enum.GetNames(type).Where(n => ToBits(Enum.Parse(type, n)) != 0).Count();
            }

            protected override BitmapEditorValueStructure GetItem(int idx)
            {
                return new BitmapEditorValueStructure(Editor, idx);
            }

            protected override void SetItem(int idx, BitmapEditorValueStructure item)
            {
                throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    /// Value is the parsed member and Name starts as its declared name; a handler may replace Name,
    /// and null hides the row.
    /// </summary>
    public class BitmapEditorNameEventArgs : EventArgs
    {
        public object Value { get; private set; }
        public String Name { get; set; }

        public BitmapEditorNameEventArgs(Type type, string value)
        {
            this.Value = Enum.Parse(type, value);
            this.Name = value.ToString();
        }
    }

    /// <summary>
    /// IsEnabled starts true, so rows stay enabled unless a handler clears it.
    /// </summary>
    public class BitmapEditorEnabledEventArgs : EventArgs
    {
        public object Value { get; private set; }
        public bool IsEnabled { get; set; }

        public BitmapEditorEnabledEventArgs(object value)
        {
            this.Value = value;
            this.IsEnabled = true;
        }
    }
}
