/*
 * A BindingList that a DataGridView can sort by clicking a column header. Sorting orders the items
 * in place by the chosen property, comparing the values as IComparable (nulls first), and the
 * list remembers the property and direction it was sorted by.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jaltetor.TechWriter
{
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// These three fields hold the sort state that the Core properties report back to bound
        /// controls. They change only in ApplySortCore and RemoveSortCore.
        /// </summary>
        private bool mIsSorted;
        private PropertyDescriptor mSortProperty;
        private ListSortDirection mSortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return mIsSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return mSortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return mSortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // No constructor is declared, so BindingList's parameterless one applies. It backs
            // Items with a List<T>, which makes this cast hold.
            List<T> items = (List<T>)Items;
            // List.Sort is not stable, so items with equal keys may swap places between sorts.
            items.Sort(delegate(T x, T y)
            {
                int result = Compare(property.GetValue(x), property.GetValue(y));
                // Descending negates the result. For example, Compare(null, "a") is -1, so
                // ascending puts nulls first and descending puts them last.
                return direction == ListSortDirection.Ascending ? result : -result;
            });

            mSortProperty = property;
            mSortDirection = direction;
            mIsSorted = true;

            // A Reset tells bound controls to reread every row, since many positions may have
            // changed.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// The items keep their sorted order; only the flag and property are cleared, and
        /// mSortDirection keeps its last value.
        /// </summary>
        protected override void RemoveSortCore()
        {
            mIsSorted = false;
            mSortProperty = null;
        }

        /// <summary>
        /// Two nulls are equal, and a null sorts before any other value. IComparable is tried on x
        /// only. For example, ints 3 and 10 give a negative result, so 3 comes first, while the
        /// string fallback for types without IComparable would put "10" first.
        /// </summary>
        private static int Compare(object x, object y)
        {
            if (x == null)
            {
                return y == null ? 0 : -1;
            }
            if (y == null)
            {
                return 1;
            }
            IComparable comparable = x as IComparable;
            if (comparable != null)
            {
                return comparable.CompareTo(y);
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
