using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessList object that lets you work with
	/// MenuGroup objects.
	/// </summary>
	[Serializable()]
  public class MenuGroupCollection : BusinessList<MenuGroup>
  {
		#region Factory methods

		#endregion
    }
}
