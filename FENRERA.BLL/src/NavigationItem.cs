using System.ComponentModel;
using System.Drawing;

namespace FENRERA.BLL
{
  /// <summary>
  /// One place the main window can open: its name, image, the handler that shows it, and the
  /// layout form or link code that menus and panes find it by.
  /// </summary>
  public class NavigationItem
  {
    private string _name;
    private string _imageName;
    private Image _image;
    private CancelEventHandler _eventHandler;
    private bool _allowTabTo = true;
    private string _linkCode;
    private LayoutForm _layoutForm;

    public NavigationItem()
    {
    }

    public NavigationItem(string name, string imageName)
    {
      _name = name;
      _imageName = imageName;
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Resource name of the item's image, without its size suffix.
    /// </summary>
    public string ImageName
    {
      get { return _imageName; }
      set { _imageName = value; }
    }

    public Image Image
    {
      get { return _image; }
      set { _image = value; }
    }

    /// <summary>
    /// Runs when the item is opened; it shows the item's pane and may cancel.
    /// </summary>
    public CancelEventHandler EventHandler
    {
      get { return _eventHandler; }
      set { _eventHandler = value; }
    }

    /// <summary>
    /// Whether Next and Previous stop at this item and the header shows it.
    /// </summary>
    public bool AllowTabTo
    {
      get { return _allowTabTo; }
      set { _allowTabTo = value; }
    }

    public string LinkCode
    {
      get { return _linkCode; }
      set { _linkCode = value; }
    }

    public LayoutForm LayoutForm
    {
      get { return _layoutForm; }
      set { _layoutForm = value; }
    }
  }
}
