using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FENRERA.Data.BusinessObjects
{
    /// <summary>
    /// Sorting support for binding lists: a comparer on one property and a stable sort.
    /// </summary>
    public class SortedBindingList<T>
    {
        /// <summary>
        /// Compares two items by the value of one property; nulls sort first.
        /// </summary>
        public class PropertyComparer : IComparer<T>
        {
            private PropertyDescriptor _property;
            private ListSortDirection _direction;

            public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
            {
                _property = property;
                _direction = direction;
            }

            public int Compare(T x, T y)
            {
                object xValue = _property.GetValue(x);
                object yValue = _property.GetValue(y);
                int result;
                if (xValue == null)
                    result = yValue == null ? 0 : -1;
                else if (yValue == null)
                    result = 1;
                else if (xValue is IComparable)
                    result = ((IComparable)xValue).CompareTo(yValue);
                else
                    result = string.Compare(xValue.ToString(), yValue.ToString(), StringComparison.CurrentCulture);
                return _direction == ListSortDirection.Ascending ? result : -result;
            }
        }

        /// <summary>
        /// Sorts the list in place; items that compare equal keep their order.
        /// </summary>
        public static void StableSortInPlace(List<T> list, PropertyComparer comparer)
        {
            // Insertion sort is stable.
            for (int i = 1; i < list.Count; i++)
            {
                T item = list[i];
                int j = i - 1;
                while (j >= 0 && comparer.Compare(list[j], item) > 0)
                {
                    list[j + 1] = list[j];
                    j--;
                }
                list[j + 1] = item;
            }
        }
    }
}
