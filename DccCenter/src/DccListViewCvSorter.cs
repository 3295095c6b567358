/*
 * Orders ListView rows by the numeric value of a dotted address in one column. The text is split
 * on a separator character given to the constructor. Up to three numeric parts are packed into a
 * single integer score, and the scores are compared. SortColumn and Order must be set before
 * sorting, and Order None makes every pair compare equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DccCenter
{
	/// <summary>
	/// Sorter per i CV nella lista dei sensor 
    /// </summary>
    public class DccListViewCvSorter : IComparer
    {
        private char[] _acharDccActionSeparator;
        protected int ColumnToSort;
        protected SortOrder OrderOfSort;

        public DccListViewCvSorter(char charDccActionSeparator)
        {
            _acharDccActionSeparator = new char[] { charDccActionSeparator };
        }

        /// <summary>
        /// Weights the parts as 10000, 100 and 1, so "12.3.4" scores 120000 + 300 + 4 = 120304.
        /// Parts after the third are ignored, and a part that is not an integer makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private int CalculateScore(string[] astrAddressFull)
        {
            int iScore = 0; 
            int iNumberOfAddressLevels = Math.Min(astrAddressFull.Length, 3);
    
            for (int i=0; i<iNumberOfAddressLevels; i++)
                iScore += (int)(Convert.ToInt32(astrAddressFull[i]) * Math.Pow(10.0, 4-(2*i)));
            
            return iScore;
        }
            
		/// <summary>
		/// Both arguments must be ListViewItem objects with a subitem at ColumnToSort, or the cast
		/// and index fail.
		/// </summary>
		public int Compare(Object x, Object y) 
		{
            ListViewItem lviX = (ListViewItem)x;
            ListViewItem lviY = (ListViewItem)y;
            CaseInsensitiveComparer cic = new CaseInsensitiveComparer();

            string []astrAddressFullX = lviX.SubItems[ColumnToSort].Text.Split(_acharDccActionSeparator);
            string []astrAddressFullY = lviY.SubItems[ColumnToSort].Text.Split(_acharDccActionSeparator);
            int iScoreX = CalculateScore(astrAddressFullX);
            int iScoreY = CalculateScore(astrAddressFullY);

            int iResult = cic.Compare(iScoreX, iScoreY);
            // Descending negates the ascending result.
            if (OrderOfSort == SortOrder.Ascending) return iResult;
            else if (OrderOfSort == SortOrder.Descending) return (-iResult);
            else return 0;
		}

        public SortOrder Order
        {
            get{ return OrderOfSort; }
            set{ OrderOfSort = value; }
        }

        public int SortColumn
        {
            get{return ColumnToSort;}
            set{ ColumnToSort = value; }
        }
	}
}
