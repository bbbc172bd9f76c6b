using System;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessList object that lets you work with
	/// Table objects.
	/// </summary>
	[Serializable()]
  public class TableCollection : BusinessList<Table>
  {
		#region Factory methods

		#endregion
    }
}
