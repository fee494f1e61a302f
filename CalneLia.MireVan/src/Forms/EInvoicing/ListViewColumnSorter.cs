using System.Collections;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms.EInvoicing
{
    /// <summary>
    /// Sorts ListView items by the text of one subitem column, ignoring case, in the chosen order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
	{
		private int ColumnToSort;
		private SortOrder OrderOfSort;
		private CaseInsensitiveComparer ObjectCompare;

		public ListViewColumnSorter()
		{
			ColumnToSort = 0;
			OrderOfSort = SortOrder.None;
			ObjectCompare = new CaseInsensitiveComparer();
		}

		public int Compare(object x, object y)
		{
			int compareResult;
			ListViewItem listviewX, listviewY;

			listviewX = (ListViewItem)x;
			listviewY = (ListViewItem)y;

			// SortColumn must be a valid subitem index in both items; for example, "abc" compared
			// with "ABD" is negative.
			compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

			if (OrderOfSort == SortOrder.Ascending)
			{
				return compareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Reverses the sign, so "abc" then sorts after "ABD".
				return (-compareResult);
			}
			else
			{
				// With SortOrder.None every pair compares equal, which leaves the sort order
				// unspecified.
				return 0;
			}
		}

		public int SortColumn
		{
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		public SortOrder Order
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}
	}
}
