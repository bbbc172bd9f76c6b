/*
 * Defines episode items that each pair a pick list with a free-text description, and a collection
 * that is fixed to one pick-list type. Whenever an item is added through the collection's
 * AddingNew mechanism, the handler makes sure an item object exists. It also attaches the pick
 * list that PickList.GetPickList returns for the stored type, unless the item already has one.
 */
using System;
using System.ComponentModel;
using FENRERA.Data.BusinessObjects;
using FENRERA.Data.BusinessObjects.Validation;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class EpisodeItemCollection : BusinessList<EpisodeItem>
    {
        /// <summary>
        /// Set once by the constructor and used for every item added afterwards.
        /// </summary>
        private string _pickListType;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can choose the pick-list
        /// type.
        /// </summary>
        internal EpisodeItemCollection(string pickListType)
            : base()
        {
            _pickListType = pickListType;
            AddingNew += new AddingNewEventHandler(EpisodeItemCollection_AddingNew);
        }

        void EpisodeItemCollection_AddingNew(object sender, AddingNewEventArgs e)
        {
            var retval = (EpisodeItem) e.NewObject;
            // If no other handler supplied an object, a fresh EpisodeItem is created and returned
            // through e.NewObject.
            if (retval == null)
            {
                retval = new EpisodeItem();
                e.NewObject = retval;
            }
            // An item that already has a pick list keeps it; only empty ones get the collection's
            // type.
            if (retval.PickList == null)
            {
                retval.PickList = PickList.GetPickList(_pickListType);
            }
        }
    }
    
    [Serializable()]
    public class EpisodeItem : BusinessObject<EpisodeItem>
    {
        private int _episodeItemID;
        private PickList _pickList;
        private string _description;

        #region Properties
        public override object GetPrimaryKey()
        {
            return _episodeItemID;
        }
        //--------------------------------------------------------------------------------
        public int EpisodeItemID
        {
            get { return _episodeItemID; }
        }
        //--------------------------------------------------------------------------------
        public PickList PickList
        {
            get{ return _pickList;}
            set
            {
                if (value != _pickList)
                {
                    _pickList = value;
                    PropertyHasChanged("PickList");
                }
            }
        }
        //--------------------------------------------------------------------------------
        public string Description
        {
            get{ return _description;}
            set
            {
                if (value != _description)
                {
                    _description = value;
                    PropertyHasChanged("Description");
                }
            }
        }
        
         #endregion

        #region Business Rules
        protected override void AddBusinessRules()
        {
            // Description is limited to 255 characters.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 255));
        }
        #endregion
    }
}
