using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Windows.Patterns;

namespace Ixbetor.Common.Patterns
{
    /// <summary>
    /// Holds the business object the observing panes show. Setting CurrentObject, even to the same
    /// object, raises DataChanged so every pane reloads.
    /// </summary>
    public class Subject : ISubject
    {
        BaseBusinessObject _currentObject;

        public event DataChangedEventHandler DataChanged;

        public BaseBusinessObject CurrentObject
        {
            get { return _currentObject; }
            set
            {
                _currentObject = value;
                if (DataChanged != null)
                {
                    DataChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
