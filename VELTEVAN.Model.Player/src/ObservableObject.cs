using System;
using System.ComponentModel;
using System.Diagnostics;

namespace VELTEVAN.Model.Player
{
    /// <summary>
    /// Provides a simple observable object backing store for simple objects that require change notification
    /// </summary>
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        #region members
        /// <summary>
        /// When something changes, this will raise the event to anyone watching...
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion members
        #region constructors
        /// <summary>
        /// Prepare the object; its meant to be inherited, therefore a protected constructor
        /// </summary>
        protected ObservableObject()
        {
        }
        #endregion constructors
        #region logic
        /// <summary>
        /// Raises the change event to watchers
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that an unsubscribe on another thread between
            // the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            if (eventHandler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                eventHandler(this, e);
            }
        }
        /// <summary>
        /// Performs a check (in debug builds) that the property name exists on this object
        /// </summary>
        /// <param name="propertyName"></param>
        [Conditional("DEBUG"), DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            if (String.IsNullOrEmpty(propertyName))
                return;

            // The check uses TypeDescriptor, so it sees the public properties as the component
            // model reports them. The whole method is compiled out of release builds through
            // Conditional("DEBUG").
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;
                // A bad name is reported only if a subclass opts in; otherwise the message is
                // built and dropped.
                if (ThrowOnInvalidPropertyName)
                    throw new ArgumentException(msg);
            }
        }
        /// <summary>
        /// Defaults to false (and no throw), but can be controlled on an object basis
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }
        #endregion logic

    }
}
