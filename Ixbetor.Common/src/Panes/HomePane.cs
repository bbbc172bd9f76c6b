using FENRERA.Windows.Panes;

namespace Ixbetor.Common.Panes
{
    /// <summary>
    /// The start page of the main form. CommonMainForm registers it as "Home", keeps it open
    /// between visits and closes it when the form closes; the derived form creates it and fills it.
    /// </summary>
    public class HomePane : BasePane
    {
    }
}
