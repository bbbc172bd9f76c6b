using System;
using System.ComponentModel;

namespace FENRERA.Data.BusinessObjects
{
    /// <summary>
    /// Raises PropertyChanged for data binding. The event is not serialized, so undo snapshots
    /// and copies carry no listeners.
    /// </summary>
    [Serializable()]
    public abstract class BaseBindableObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Tells listeners that IsDirty may have changed.
        /// </summary>
        protected virtual void OnIsDirtyChanged()
        {
            OnPropertyChanged("IsDirty");
        }
    }
}
