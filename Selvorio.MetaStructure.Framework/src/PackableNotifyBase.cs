/*
 * Gives packable types property-change notification: subclasses call OnPropertyChanged with a name
 * or with event args, and the event goes to handlers registered through the INotifyPropertyChanged
 * interface.
 */
using System.ComponentModel;

namespace Selvorio.MetaStructure.Framework
{
    public abstract class PackableNotifyBase : PackableBase, INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (propertyChanged != null)
                propertyChanged(this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so callers can reach it only through the interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }
    }
}
