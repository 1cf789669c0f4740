/*
 * Gives printable types property-change notification; subclasses raise it through the virtual
 * OnPropertyChanged, which does nothing until a handler is attached through the
 * INotifyPropertyChanged interface.
 */
using System.ComponentModel;

namespace Selvorio.MetaStructure.Framework
{
    public abstract class PrintableNotifyBase : PrintableBase, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (propertyChanged != null)
                propertyChanged(this, e);
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
    }
}
