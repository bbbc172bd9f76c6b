/*
 * Keeps FilterItems in a list and gives each item created through AddingNew the next free
 * OrderNumber.
 */
using System;
using System.ComponentModel;

namespace Ixbetor.TheraScribe.BLL
{
    [Serializable()]
    public class FilterItemCollection : FENRERA.Data.BusinessObjects.BusinessList<FilterItem>
    {
        public FilterItemCollection() : base()
        {
            this.AddingNew += new AddingNewEventHandler(FilterItemCollection_AddingNew);
        }

        /// <summary>
        /// A new item gets the highest OrderNumber plus one. Items with a null order are ignored,
        /// because a comparison with null is false. Orders 1, 3 and null give a new item 4, and an
        /// empty list gives 1.
        /// </summary>
        private void FilterItemCollection_AddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            short maxValue = 0;
            foreach (FilterItem item in this)
            {
                if (item.OrderNumber > maxValue && item.OrderNumber.HasValue)
                {
                    maxValue = item.OrderNumber.Value;
                }
            }
            FilterItem newItem = FilterItem.CreateNew();
            newItem.OrderNumber = (short)++maxValue;
            e.NewObject = newItem;
        }
    }
}
