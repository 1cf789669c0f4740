/*
 * Wraps a command together with the text, description and image used to show it in menus, toolbars
 * and tooltips. Its public dependency properties are inputs, and change callbacks derive the
 * read-only ones from them. Text yields Name, and Name with Description and the command's gestures
 * yields ToolTip. ImageSource yields GrayImageSource, Image, GrayImage and HasImage. A command
 * change can also seed Text, which runs the text callback before the tooltip is rebuilt.
 * MenuItemStyle comes from a resource dictionary loaded per instance, with a setter added so that
 * elements using it take this action as their data context.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Utilities.ExtensionsString;
using System.Collections.Generic;
namespace Selvorio.Controls.Common
{
    /// <summary>
    /// Represents an action with visual representation and command behaviour
    /// </summary>
    public class AppAction : DependencyObject
    {
        /// <summary>
        /// Per-instance dictionary that MenuItemStyle reads from; the constructor loads it first,
        /// so it is ready before that property is used.
        /// </summary>
        private ResourceDictionary resources = null;
        public AppAction()
        {
            resources = new ResourceDictionary();
            // Setting Source loads the styles from the assembly's XAML resource at construction,
            // so MenuItemStyle can be read on the next line.
            resources.Source = new Uri("/Selvorio.Controls.Common;component/WpfHelpers/AppActionStyles.xaml", UriKind.Relative);            
            
            // Adds a DataContext setter pointing at this action, so elements styled with
            // MenuItemStyle get this action as their data context.
            this.MenuItemStyle.Setters.Add(new Setter(FrameworkElement.DataContextProperty, this));
        }

        /// <summary>
        /// Executes when command property is changed and if happens sets default text to command's name
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void CommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs for every Command change, including a change back to null.
            AppAction appAction = (AppAction)d;
            
            // Text is seeded only when it is still null and the new command is a RoutedCommand; a
            // Text set earlier, or a plain ICommand, leaves Text as it is. The tooltip is
            // recalculated after this block in every case, since a new command changes the gesture
            // list even when Text stays the same.
            if ((e.NewValue is RoutedCommand) && (
                appAction.Text == null))
            {
                // Setting Text fires TextChanged, which recalculates Name and ToolTip. For a
                // RoutedCommand named Save with a Ctrl+S gesture, Text becomes "Save" and the
                // tooltip becomes, for example, "Save (Ctrl+S)".
                appAction.Text = ((RoutedCommand)e.NewValue).Name;
            }

            ((AppAction)d).RecalculateToolTip();
        }

        /// <summary>
        /// Executes when text property is changed. Recalculates name and tooltip
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void TextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AppAction)d).RecalculateName();
            ((AppAction)d).RecalculateToolTip();
        }


        /// <summary>
        /// Executes when description property is changed. Recalculates tooltip
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void DescriptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AppAction)d).RecalculateToolTip();
        }

        /// <summary>
        /// Executes when image source propety is changed. Recalculates Gray image and image
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void ImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((AppAction)d).RecalculateGrayImageSource();
            ((AppAction)d).RecalculateImage();
            ((AppAction)d).RecalculateGrayImage();
            ((AppAction)d).RecalculateHasImage();
        }

        /// <summary>
        /// Returns text represenation for InputGesture. For now supports KeyGesture only.
        /// </summary>
        /// <param name="ig"></param>
        /// <returns></returns>
        private static string GetTextForInputGesture(InputGesture ig)
        {
            // Only KeyGesture gets a display string here; any other gesture, such as a
            // MouseGesture, appears in the tooltip as the placeholder text.
            if (ig is KeyGesture)
            {
                // Formatted for CultureInfo.CurrentCulture, so the key names in tooltips follow
                // the thread's current culture.
                return ((KeyGesture)ig).GetDisplayStringForCulture(CultureInfo.CurrentCulture);
            }
            else
            {
                return "{Unsupported}";
            }
        }

        /// <summary>
        /// Command to perform when action is triggered
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Registered with CommandChanged, so each new value may seed Text and always rebuilds
        /// ToolTip.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(AppAction),
            new PropertyMetadata(null, CommandChanged));

        /// <summary>
        /// An optional command target
        /// </summary>
        public IInputElement CommandTarget
        {
            get { return (IInputElement)GetValue(CommandTargetProperty); }
            set { SetValue(CommandTargetProperty, value); }
        }

        public static readonly DependencyProperty CommandTargetProperty =
            DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(AppAction),
            new PropertyMetadata(null));

        /// <summary>
        /// Action text. If command property is specified default is set to command's name
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// The null default is what lets CommandChanged supply Text from a RoutedCommand's name;
        /// assigning any string, even an empty one, stops that.
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(AppAction),
            new PropertyMetadata(null, TextChanged));

        /// <summary>
        /// Action description. Used when control renders action as tooltip
        /// </summary>
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        /// Any non-null value, including an empty string, replaces the generated tooltip entirely.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(string), typeof(AppAction),
            new PropertyMetadata(null, DescriptionChanged));

        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Its callback rebuilds the four image-derived read-only properties in a fixed order.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(AppAction),
            new PropertyMetadata(null, ImageSourceChanged));

        public AppActionDisabledBehavior DisabledBehavior
        {
            get { return (AppActionDisabledBehavior)GetValue(DisabledBehaviorProperty); }
            set { SetValue(DisabledBehaviorProperty, value); }
        }

        public static readonly DependencyProperty DisabledBehaviorProperty =
            DependencyProperty.Register("DisabledBehavior", typeof(AppActionDisabledBehavior), typeof(AppAction),
            new PropertyMetadata(AppActionDisabledBehavior.Gray));

        public AppActionToolBarDisplay ToolBarDisplay
        {
            get { return (AppActionToolBarDisplay)GetValue(ToolBarDisplayProperty); }
            set { SetValue(ToolBarDisplayProperty, value); }
        }

        public static readonly DependencyProperty ToolBarDisplayProperty =
            DependencyProperty.Register("ToolBarDisplay", typeof(AppActionToolBarDisplay), typeof(AppAction),
            new PropertyMetadata(AppActionToolBarDisplay.Default));

        public IEnumerable<MenuItem> ChildMenuItems
        {
            get { return (IEnumerable<MenuItem>)GetValue(ChildMenuItemsProperty); }
            set { SetValue(ChildMenuItemsProperty, value); }
        }

        public static readonly DependencyProperty ChildMenuItemsProperty =
            DependencyProperty.Register("ChildMenuItems", typeof(IEnumerable<MenuItem>), typeof(AppAction),
            new PropertyMetadata(null));

        public ImageSource GrayImageSource
        {
            get { return (ImageSource)GetValue(GrayImageSourceProperty); }
            private set { SetValue(GrayImageSourcePropertyKey, value); }
        }

        /// <summary>
        /// Keeping the key private means only this class can write GrayImageSource; outside code
        /// sees only the read-only GrayImageSourceProperty. The same pattern holds for Image,
        /// GrayImage, Name, ToolTip and HasImage.
        /// </summary>
        private static readonly DependencyPropertyKey GrayImageSourcePropertyKey =
            DependencyProperty.RegisterReadOnly("GrayImageSource", typeof(ImageSource), typeof(AppAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty GrayImageSourceProperty = GrayImageSourcePropertyKey.DependencyProperty;


        public Image Image
        {
            get { return (Image)GetValue(ImageProperty); }
            private set { SetValue(ImagePropertyKey, value); }
        }
        
        private static readonly DependencyPropertyKey ImagePropertyKey =
            DependencyProperty.RegisterReadOnly("Image", typeof(Image), typeof(AppAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty ImageProperty = ImagePropertyKey.DependencyProperty;


        public Image GrayImage
        {
            get { return (Image)GetValue(GrayImageProperty); }
            private set { SetValue(GrayImagePropertyKey, value); }
        }
        
        private static readonly DependencyPropertyKey GrayImagePropertyKey =
            DependencyProperty.RegisterReadOnly("GrayImage", typeof(Image), typeof(AppAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty GrayImageProperty = GrayImagePropertyKey.DependencyProperty;

        /// <summary>
        /// Set only by RecalculateName whenever Text changes; it is also the start of the generated
        /// tooltip.
        /// </summary>
        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            private set { SetValue(NamePropertyKey, value); }
        }

        private static readonly DependencyPropertyKey NamePropertyKey =
            DependencyProperty.RegisterReadOnly("Name", typeof(string), typeof(AppAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty NameProperty = NamePropertyKey.DependencyProperty;

        /// <summary>
        /// A string computed by RecalculateToolTip whenever Command, Text or Description changes.
        /// </summary>
        public string ToolTip
        {
            get { return (string)GetValue(ToolTipProperty); }
            private set { SetValue(ToolTipPropertyKey, value); }
        }

        private static readonly DependencyPropertyKey ToolTipPropertyKey =
            DependencyProperty.RegisterReadOnly("ToolTip", typeof(string), typeof(AppAction),
            new PropertyMetadata(null));

        public static readonly DependencyProperty ToolTipProperty = ToolTipPropertyKey.DependencyProperty;

        /// <summary>
        /// True exactly when ImageSource is non-null; the false default matches the null
        /// ImageSource default.
        /// </summary>
        public bool HasImage
        {
            get { return (bool)GetValue(HasImageProperty); }
            private set { SetValue(HasImagePropertyKey, value); }
        }

        private static readonly DependencyPropertyKey HasImagePropertyKey =
            DependencyProperty.RegisterReadOnly("HasImage", typeof(bool), typeof(AppAction),
            new PropertyMetadata(false));

        public static readonly DependencyProperty HasImageProperty = HasImagePropertyKey.DependencyProperty;

        /// <summary>
        /// AppActionSeparator overrides this to return true, and AppActionSet's style selector uses
        /// it to pick the separator style.
        /// </summary>
        public virtual bool IsSeparator { get { return false; } }

        public Style MenuItemStyle
        {
            // Looked up by key in this instance's dictionary on each get.
            get { return (Style)resources["ActStyleMenuItem"]; }
        }

        /// <summary>
        /// Executes when ImageSource is changed. Recalculates grayscale image source.
        /// </summary>
        private void RecalculateGrayImageSource()
        {
            // Must run first in the ImageSource callback, because RecalculateGrayImage reads the
            // GrayImageSource set here.
            GrayImageSource = IconImage.GetGrayImage(this.ImageSource);
        }

        /// <summary>
        /// Executes when ImageSource is changed. Recalculates Image
        /// </summary>
        private void RecalculateImage()
        {
            // A null source clears Image rather than holding an Image element with no source.
            if (ImageSource == null)
            {
                Image = null;
            }
            else
            {
                // Each change builds a new Image element; Stretch.None keeps it at the source's
                // natural size instead of scaling it to the available space.
                Image = new Image
                {
                    Source = this.ImageSource,
                    Stretch = Stretch.None,
                };
            }
        }

        /// <summary>
        /// Executes when ImageSource is changed. Recalculates GrayImage
        /// </summary>
        private void RecalculateGrayImage()
        {
            // Depends on GrayImageSource rather than ImageSource, so a null result from the gray
            // conversion also leaves GrayImage null.
            if (GrayImageSource == null)
            {
                GrayImage = null;
            }
            else
            {
                GrayImage = new Image()
                {
                    Source = this.GrayImageSource,
                    Stretch = Stretch.None,
                };
            }
        }

        /// <summary>
        /// Recalculates Name. Default name is text with applied strip to remove _ and ...
        /// </summary>
        private void RecalculateName()
        {
            // Null Text gives a null Name; otherwise Text is passed to the Strip extension
            // together with the underscore and ellipsis markers.
            this.Name = this.Text == null ? null : this.Text.Strip(new string[] { "_", "..." });
        }

        /// <summary>
        /// Recalculates ToolTip. Description is used if specified otherwise default is Name + commands input gestures
        /// </summary>
        private void RecalculateToolTip()
        {
            // Checked against null only, so an empty Description still wins and yields an empty
            // tooltip.
            if (this.Description != null)
            {
                this.ToolTip = this.Description;
            }
            else
            {
                // Starts from Name; a null Name gives an empty builder rather than an exception.
                StringBuilder sb = new StringBuilder(this.Name);

                // Only a RoutedCommand exposes InputGestures; any other ICommand, or no command,
                // leaves the tooltip as the bare Name.
                RoutedCommand rc = this.Command as RoutedCommand;
                // With no gestures the parenthesised suffix is left off, so the tooltip never ends
                // with empty brackets.
                if (rc != null && rc.InputGestures.Count > 0)
                {
                    // Cast is needed because InputGestureCollection is not generic; two gestures
                    // give, for example, "Save (Ctrl+S, F12)".
                    sb.AppendFormat(" ({0})", string.Join(", ", rc.InputGestures.Cast<InputGesture>().Select(GetTextForInputGesture).ToArray()));
                }

                this.ToolTip = sb.ToString();
            }
        }

        /// <summary>
        /// Recalculates HasImge
        /// </summary>
        private void RecalculateHasImage()
        {
            // Runs last in the ImageSource callback and tracks ImageSource itself, not Image or
            // GrayImage.
            this.HasImage = this.ImageSource != null;
        }
    }
}
