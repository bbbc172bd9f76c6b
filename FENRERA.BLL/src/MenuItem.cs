/*
 * Represents a menu entry with a name, a display order and a link that points by code to a form, a
 * delegate or a class. The LinkType property converts between the one-letter code stored in
 * _linkType and the LinkType enum. Callers set NavigationItem after loading, and its setter
 * records no change. GetByID loads one entry by its key through a data reader.
 */
using System;
using System.Data;

using FENRERA.Data.BusinessObjects;
using FENRERA.Data.DataProviders;

namespace FENRERA.BLL
{
	/// <summary>
	/// This is a generated BusinessObject.
	/// 
	/// </summary>
	[Serializable()]
  public class MenuItem : BusinessObject<MenuItem>
  {
		#region Event Handlers
		#endregion

		#region Declarations

      private int _menuItemID = default(Int32);

        private string _name = "";
        /// <summary>
        /// Holds the link kind as one letter: D, F or C.
        /// </summary>
        private string _linkType = "";
        private string _linkCode = "";
        private int? _displayOrder = default(int?);
        [Column(false)]
        private NavigationItem _navigationItem = null;

		#endregion

		#region Properties
		public override object GetPrimaryKey()
		{
			return _menuItemID;
		}

		public int MenuItemID
		{
			get	{	return _menuItemID; }
		}


		public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    this.PropertyHasChanged("Name");
                }
            }
        }

		public LinkType LinkType
        {
            get
            {

                // Any other stored value, including the initial empty string, throws, and the
                // message carries the raw code.
                if (_linkType == "D")
                    return LinkType.Delegate;
                else if (_linkType == "F")
                    return LinkType.Form;
                else if (_linkType == "C")
                    return LinkType.Class;
                else
                    throw new Exception("Invalid link type in the MenuItem table: " + _linkType);
            }
            set
            {
                // F is the fallback, so any LinkType value other than Delegate or Class stores F,
                // and a change is recorded only when the letter differs.
                string code = "F";
                if (value == LinkType.Delegate)
                    code = "D";
                else if (value == LinkType.Class)
                    code = "C";

                if (code != _linkType)
                {
                    _linkType = code;
                    this.PropertyHasChanged("LinkType");
                }
            }
        }

        public string LinkCode
        {
            get { return _linkCode; }
            set
            {
                if (value != _linkCode)
                {
                    _linkCode = value;
                    this.PropertyHasChanged("LinkCode");
                }
            }
        }

		public int? DisplayOrder
        {
            get { return _displayOrder; }
            set
            {
                if (value != _displayOrder)
                {
                    _displayOrder = value;
                    this.PropertyHasChanged("DisplayOrder");
                }
            }
        }

        public NavigationItem NavigationItem
        {
            get { return _navigationItem; }
            set
            {
                _navigationItem = value;
            }
        }

        #endregion

        #region Methods

        public static MenuItem GetByID(int ID)
        {
            // The integer ID is appended to the query text, so it matches the row whose MenuItemID
            // equals that number.
            IDataReader dr = DataProvider.CurrentDataProvider.ExecuteReader(CommandType.Text, @"
          SELECT* FROM MenuItem WHERE MenuItemID = " + ID.ToString());

            MenuItem item = new MenuItem();
            item.Fill(dr);
            return item;
        }

		protected override void AddBusinessRules()
		{
			base.AddBusinessRules();
        }


		#endregion
  }
}
