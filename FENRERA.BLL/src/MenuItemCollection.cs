using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessList object that lets you work with
	/// MenuItem objects.
	/// </summary>
	[Serializable()]
  public class MenuItemCollection : BusinessList<MenuItem>
  {
		#region Factory methods



		#endregion
    }
}
