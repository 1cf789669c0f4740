/*
 * Watches an object and, recursively, every value reachable from it through public non-indexed
 * properties or list elements, and re-raises the property and collection notifications from that
 * graph as this watcher's own two events. Start builds a tree of NodeWatcher nodes rooted at the
 * given object. Each node reads its object's current property values and list elements, creates
 * child nodes for them, and subscribes through the WPF weak event managers. When a notification
 * arrives, the node rereads the affected value or list, rebuilds that branch's child nodes and
 * reports the old and new values to the owning watcher. Stop or Dispose tears the whole tree down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Collections.Specialized;
using System.Collections;

namespace Utilities
{
    public class ObjectGraphWatcher : Disposable
    {
        public object Object { get; private set; }
        /// <summary>
        /// The root node doubles as the running flag, so repeated Start or Stop calls do nothing.
        /// </summary>
        public bool IsRunning { get { return rootNodeWatcher != null; } }

        public event ObjectGraphWatcherPropertyChangedEventHandler PropertyChanged;
        public event ObjectGraphWatcherCollectionChangedEventHandler CollectionChanged;

        NodeWatcher rootNodeWatcher = null;
        /// <summary>
        /// Holds every object that currently has a node. Property values found in this set get no
        /// second node, which stops a cycle from recursing forever.
        /// </summary>
        HashSet<object> allWatchedObjects = new HashSet<object>();

        /// <summary>
        /// Only stores the object; nothing is watched and no events are raised until Start is
        /// called.
        /// </summary>
        public ObjectGraphWatcher(object obj)
        {
            Object = obj;
        }

        public void Start()
        {
            if (!IsRunning)
            {
                // Building the root walks the whole reachable graph synchronously, creating and
                // subscribing every node before Start returns.
                rootNodeWatcher = new NodeWatcher(this, Object, null);
            }
        }

        public void Stop()
        {
            if (IsRunning)
            {
                // Disposing the root disposes its children in turn, which unsubscribes every node
                // in the tree.
                rootNodeWatcher.Dispose();
                rootNodeWatcher = null;
            }
        }

        protected override void DisposeManagedResources()
        {
            Stop();
        }

        protected virtual void OnPropertyChanged(ObjectGraphWatcherPropertyChangedEventArgs e)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot leave a null delegate to invoke.
            var NewEvent = PropertyChanged;
            if (NewEvent != null)
            {
                NewEvent(this, e);
            }
        }

        protected virtual void OnCollectionChanged(ObjectGraphWatcherCollectionChangedEventArgs e)
        {
            var NewEvent = CollectionChanged;
            if (NewEvent != null)
            {
                NewEvent(this, e);
            }
        }
        
        /// <summary>
        /// One node of the watched tree: it owns the child nodes for its object's property values
        /// and list elements, and it is registered as that object's weak-event listener.
        /// </summary>
        class NodeWatcher : Disposable, IWeakEventListener
        {
            public ObjectGraphWatcher GraphWatcher { get; private set; }
            public object Object { get; private set; }
            public string PropertyName { get; private set; }

            /// <summary>
            /// The first two dictionaries are keyed by property name and filled together;
            /// propertyWatchers has an entry only for values that got a node.
            /// </summary>
            Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>();
            Dictionary<string, object> propertyValues = new Dictionary<string, object>();
            Dictionary<string, NodeWatcher> propertyWatchers = new Dictionary<string, NodeWatcher>();

            /// <summary>
            /// elementValues is the last snapshot of list contents, used as the old contents when
            /// reporting a change. elementWatchers is keyed by the element object itself, so equal
            /// elements share one node.
            /// </summary>
            List<object> elementValues = new List<object>();
            Dictionary<object, NodeWatcher> elementWatchers = new Dictionary<object, NodeWatcher>();
            
            public NodeWatcher(ObjectGraphWatcher graphWatcher, object obj, string propertyName)
            {
                GraphWatcher = graphWatcher;
                Object = obj;
                PropertyName = propertyName;
                // Registered before the children are built, so a property that points back to this
                // object is seen as already watched.
                GraphWatcher.allWatchedObjects.Add(Object);
                PopulateCurrentValues();
                AttachHandlers();
            }

            protected override void DisposeManagedResources()
            {
                GraphWatcher.allWatchedObjects.Remove(Object);
                DetachHandlers();
                // Disposes the child nodes of both properties and list elements.
                foreach (var propertyWatcher in propertyWatchers.Values.Concat(elementWatchers.Values))
                {
                    propertyWatcher.Dispose();
                }
            }
            
            void AttachHandlers()
            {
                if (Object is INotifyPropertyChanged)
                {
                    // An empty property name subscribes to notifications for every property of the
                    // source.
                    PropertyChangedEventManager.AddListener((INotifyPropertyChanged)Object, this, string.Empty);
                }
                if (Object is INotifyCollectionChanged)
                {
                    CollectionChangedEventManager.AddListener((INotifyCollectionChanged)Object, this);
                }
            }

            void DetachHandlers()
            {
                if (Object is INotifyPropertyChanged)
                {
                    PropertyChangedEventManager.RemoveListener((INotifyPropertyChanged)Object, this, string.Empty);
                }
                if (Object is INotifyCollectionChanged)
                {
                    CollectionChangedEventManager.RemoveListener((INotifyCollectionChanged)Object, this);
                }
            }
            
            List<object> GetCurrentListElements()
            {
                // The contents are copied into a new list, so the snapshot and the later diff are
                // not affected by further changes to the source list.
                IList list = Object as IList;
                if (list == null)
                {
                    // Any object that raises collection notifications but is not an IList throws
                    // here, whether it is met while the tree is built or when it changes.
                    throw new InvalidOperationException("If you implement INofityCollectionChanged, you must implement IList");
                }
                return list.Cast<object>().ToList();
            }
            
            void PopulateCurrentValues()
            {
                // Property values are read only from objects that raise property notifications;
                // other objects contribute only list elements, if they have any.
                if (Object is INotifyPropertyChanged)
                {
                    foreach (var propertyDef in PropertyGetter.GetPropertiesInDeclareOrder(Object.GetType(), BindingFlags.Public | BindingFlags.Instance))
                    {
                        // Indexers are skipped because they cannot be read without arguments.
                        if (propertyDef.GetIndexParameters().Length == 0)
                        {
                            var val = propertyDef.GetValue(Object, new object[] { });
                            properties[propertyDef.Name] = propertyDef;
                            propertyValues[propertyDef.Name] = val;

                            // A child node is made only for a value that raises property or
                            // collection notifications and has no node yet; a null value fails the
                            // type test and gets none.
                            if ((val is INotifyPropertyChanged || val is INotifyCollectionChanged) && !GraphWatcher.allWatchedObjects.Contains(val))
                            {
                                propertyWatchers[propertyDef.Name] = new NodeWatcher(GraphWatcher, val, propertyDef.Name);
                            }
                        }
                    }
                }
                if (Object is INotifyCollectionChanged)
                {
                    SyncListElements();
                }
            }

            /// <summary>
            /// Rereads one property after a notification. For example, when property A goes from
            /// list X to list Y, the node for X is disposed, a node for Y is built, and the event
            /// carries X as the old value and Y as the new one.
            /// </summary>
            void ReactToPropertyChanged(string propertyName)
            {
                var oldValue = propertyValues[propertyName];
                var newValue = properties[propertyName].GetValue(Object, new object[] { });
                propertyValues[propertyName] = newValue;

                // Any old child is disposed, and a new one is made only for a change-raising value
                // that is not already watched.
                if (propertyWatchers.ContainsKey(propertyName))
                {
                    propertyWatchers[propertyName].Dispose();
                    propertyWatchers.Remove(propertyName);
                }
                if ((newValue is INotifyPropertyChanged || newValue is INotifyCollectionChanged) && !GraphWatcher.allWatchedObjects.Contains(newValue))
                {
                    propertyWatchers[propertyName] = new NodeWatcher(GraphWatcher, newValue, propertyName);
                }

                // Raised only after the child nodes are rebuilt, so handlers see the graph already
                // watching the new value.
                GraphWatcher.OnPropertyChanged(new ObjectGraphWatcherPropertyChangedEventArgs(Object, properties[propertyName], oldValue, newValue));
            }

            void SyncListElements()
            {
                var newElementValues = GetCurrentListElements();
                // Except is a set difference and ToList takes a copy before the dictionary
                // changes. With old keys {a, b} and new contents [b, c], the node for a is
                // disposed and a node is built for c.
                foreach (var removedValue in elementWatchers.Keys.Except(newElementValues).ToList())
                {
                    elementWatchers[removedValue].Dispose();
                    elementWatchers.Remove(removedValue);
                }
                // Null elements are skipped because a dictionary key cannot be null. Unlike
                // property values, any other element gets a node even if it raises no
                // notifications, and the shared set is not consulted.
                foreach (var addedValue in newElementValues.Except(elementWatchers.Keys).Where(v => v != null).ToList())
                {
                    elementWatchers[addedValue] = new NodeWatcher(GraphWatcher, addedValue, null);
                }
                // Kept as the old contents to report with the next collection change.
                elementValues = newElementValues;
            }

            bool IWeakEventListener.ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
            {
                var propertyChangedArgs = e as PropertyChangedEventArgs;
                if (propertyChangedArgs != null)
                {
                    // A null or empty property name means every property may have changed, so each
                    // known property is rechecked.
                    if (string.IsNullOrEmpty(propertyChangedArgs.PropertyName))
                    {
                        // ReactToPropertyChanged changes only the values and child-node
                        // dictionaries, never properties, so iterating its keys while reacting is
                        // allowed.
                        properties.Keys.ForEach(s => ReactToPropertyChanged(s));
                    }
                    else if (properties.ContainsKey(propertyChangedArgs.PropertyName))
                    {
                        ReactToPropertyChanged(propertyChangedArgs.PropertyName);
                    }
                }
                var collectionChangedArgs = e as NotifyCollectionChangedEventArgs;
                if (collectionChangedArgs != null)
                {
                    // The copy of elementValues is taken before SyncListElements, so it holds the
                    // contents before the change. PropertyName is the property this list was found
                    // under, and it is null for the root and for list elements.
                    GraphWatcher.OnCollectionChanged(new ObjectGraphWatcherCollectionChangedEventArgs((IList)Object, PropertyName, elementValues.ToList(), collectionChangedArgs));
                    SyncListElements();
                }

                // Returning true tells the weak event manager the event was handled.
                return true;
            }
        }
    }


    public class ObjectGraphWatcherPropertyChangedEventArgs : EventArgs
    {
        public object Parent { get; private set; }
        public PropertyInfo Property { get; private set; }
        /// <summary>
        /// Derived from Property, so it never disagrees with the PropertyInfo passed in.
        /// </summary>
        public string PropertyName { get { return Property.Name; } }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
        public ObjectGraphWatcherPropertyChangedEventArgs(object parent, PropertyInfo property, object oldValue, object newValue)
        {
            Parent = parent;
            Property = property;
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
    
    public class ObjectGraphWatcherCollectionChangedEventArgs : EventArgs
    {
        public IList List { get; private set; }
        public string ListName { get; private set; }
        /// <summary>
        /// The list contents from before the change, captured by the node that saw it.
        /// </summary>
        public List<object> OldContents { get; private set; }
        public NotifyCollectionChangedEventArgs ChangeArgs { get; private set; }
        public ObjectGraphWatcherCollectionChangedEventArgs(IList list, string listName, List<object> oldContents, NotifyCollectionChangedEventArgs changeArgs)
        {
            List = list;
            ListName = listName;
            OldContents = oldContents;
            ChangeArgs = changeArgs;
        }
    }
}
