/*
 * A list of navigation items with two linear searches that return the first match or null: one by
 * name, and one that finds the entry a menu item links to.
 */
using System.Collections.Generic;

namespace FENRERA.BLL
{
  public class NavigationItemCollection : List<NavigationItem>
  {
    public NavigationItem MenuNavigationItem(MenuItem menuItem)
    {
      foreach (NavigationItem item in this)
      {
        // Form links match the layout form's ID rendered as text, and delegate links match by name
        // among items without a form. Class links match neither branch, so they always return
        // null.
        if ((menuItem.LinkType == LinkType.Form) && (item.LayoutForm != null))
        {
          if (menuItem.LinkCode == item.LayoutForm.LayoutFormID.ToString())
          {
            return item;
          }
        }
        else
          if ((menuItem.LinkType == LinkType.Delegate) && (item.LayoutForm == null))
          {
            if (menuItem.LinkCode == item.Name)
            {
              return item;
            }
          }
      }
      return null;
    }

    public NavigationItem FindByName(string name)
    {
      foreach (NavigationItem item in this)
      {
        if (item.Name == name)
        {
          return item;
        }
      }
      return null;
    }
  }
}
