/*
 * Compares two ListView rows by the text of one chosen column, ignoring case, so a ListView can
 * sort its items; callers set SortColumn and Order before sorting.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public sealed class ListViewItemSorter : IComparer
    {
        private int columnToSort;
        private SortOrder orderOfSort;
        private System.Collections.CaseInsensitiveComparer objectCompare;

        public ListViewItemSorter()
        {
            columnToSort = 0;
            // With SortOrder.None, Compare returns 0 for every pair of rows.
            orderOfSort = SortOrder.None;
            objectCompare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int num;
            ListViewItem listViewItem = (ListViewItem)x;
            ListViewItem listViewItem2 = (ListViewItem)y;
            // Both items must have a subitem at columnToSort; texts compare as strings with case
            // ignored, so "10" sorts before "9".
            num = this.objectCompare.Compare(listViewItem.SubItems[this.columnToSort].Text, listViewItem2.SubItems[this.columnToSort].Text);
            if (this.orderOfSort == SortOrder.Ascending)
            {
                return num;
            }
            else if (this.orderOfSort == SortOrder.Descending)
            {
                // Negating flips the result, so "a" versus "b" yields a positive value and
                // descending order.
                return (-num);
            }
            else
            {
                return 0;
            }
        }

        public int SortColumn
        {
            set
            {
                this.columnToSort = value;
            }
            get
            {
                return this.columnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                this.orderOfSort = value;
            }
            get
            {
                return this.orderOfSort;
            }
        }
    }
}
