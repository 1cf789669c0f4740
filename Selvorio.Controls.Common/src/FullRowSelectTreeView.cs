/*
 * A TreeView that merges a XAML resource dictionary from this assembly into its own resources when
 * constructed, and adds a HideSelection dependency property that defaults to true.
 */
using System.Windows;
using System.Windows.Controls;
using System;

namespace Selvorio.Controls.Common
{
    public class FullRowSelectTreeView : TreeView
    {
        public FullRowSelectTreeView()
        {
            LoadStyles();
        }
           

        private void LoadStyles()
        {
            ResourceDictionary resourceDictionary = new ResourceDictionary();
            // The relative pack URI resolves to a component inside the Selvorio.Controls.Common
            // assembly; a new dictionary is loaded for each instance.
            resourceDictionary.Source = new Uri("/Selvorio.Controls.Common;component/WpfHelpers/FullRowSelectTreeViewStyles.xaml", UriKind.Relative);
            
            Resources.MergedDictionaries.Add(resourceDictionary);
        }

        public static readonly DependencyProperty HideSelectionProperty = DependencyProperty.Register("HideSelection", typeof(bool), typeof(FullRowSelectTreeView), new FrameworkPropertyMetadata(true));

        public bool HideSelection
        {
            set
            {
                SetValue(HideSelectionProperty, value);
            }

            get
            {
                return (bool)GetValue(HideSelectionProperty);
            }
        }
    }
}
