using System;

namespace FENRERA.Windows.Patterns
{
    public delegate void DataChangedEventHandler(object sender, EventArgs e);

    /// <summary>Holds the object that observers show and raises DataChanged when it changes.</summary>
    public interface ISubject
    {
        event DataChangedEventHandler DataChanged;
    }

    /// <summary>A pane that follows a subject; the host form assigns Subject before it opens the pane.</summary>
    public interface IObserver
    {
        ISubject Subject { get; set; }
    }
}
