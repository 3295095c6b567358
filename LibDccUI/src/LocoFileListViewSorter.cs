/*
 * Compares list view items by the text of the sub-item at ByColumn. Column 0 is compared as whole
 * numbers and the other columns as strings. The sort direction comes from the Sorting property of
 * the second item's ListView.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace LibDccUI
{
	/// <summary>
	/// listview sorter by column
	/// </summary>
	public class LocoFileListViewSorter : IComparer
	{
		#region Attributes
		private int _iColumn;
		private int _iLastColumn;  
		#endregion

		#region IComparer Membres
		public int Compare(object o1, object o2)
		{
			// Anything that is not a ListViewItem compares as equal.
			if (!(o1 is ListViewItem))
				return (0);
			if (!(o2 is ListViewItem))
				return (0);

			int	iCompareResult;
			ListViewItem lvi2 = (ListViewItem)o2;
			// ByColumn must be a valid sub-item index for both items.
			string sv1 = ((ListViewItem)o1).SubItems[ByColumn].Text;
			string sv2 = lvi2.SubItems[ByColumn].Text;
			if (ByColumn == 0)
			{
				int dv1;
				// Text that does not parse as an integer counts as 0, so it sorts with any real
				// zero values.
				if (!int.TryParse(sv1, out dv1))
					dv1 = 0;
				int dv2;
				if (!int.TryParse(sv2, out dv2))
					dv2 = 0;
				if (lvi2.ListView.Sorting == SortOrder.Ascending)
					iCompareResult = dv1.CompareTo(dv2);
				else
					iCompareResult = dv2.CompareTo(dv1);
			}
			else
			{
				if (lvi2.ListView.Sorting == SortOrder.Ascending)
					iCompareResult = String.Compare(sv1, sv2);
				else
					iCompareResult = String.Compare(sv2, sv1);
			}
      // Records the column used in the latest comparison.
      LastSort = ByColumn;
			return iCompareResult;
    }
		#endregion

		#region Properties
		public int ByColumn
		{
			get { return _iColumn; }
			set { _iColumn = value; }
		}
    
    public int LastSort
    {
      get { return _iLastColumn; }
      set { _iLastColumn = value; }
    }
		#endregion
	}
}
