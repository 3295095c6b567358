/*
 * Orders JMRI variables by CV number, then by primary and secondary index, all ascending.
 * Variables on the same indexed CV are ordered by their bit mask, with the larger mask first.
 */
using System;
using System.Collections.Generic;

namespace LibDccDomain
{
    /// <summary>
    /// Compare two Jmri variables
    /// </summary>
    public class JmriVariableComparer : IComparer<JmriVariable>
    {
        /// <summary>
        /// Customize comparer to order CV better than standard
        /// </summary>
        public int Compare(JmriVariable x, JmriVariable y)
        {
            int iCompareResult = x.CV - y.CV;
            if (iCompareResult != 0)
                return iCompareResult;

            iCompareResult = x.PrimaryIndex - y.PrimaryIndex;
            if (iCompareResult != 0)
                return iCompareResult;

            iCompareResult = x.SecondaryIndex - y.SecondaryIndex;
            if (iCompareResult != 0)
                return iCompareResult;

            int[] iX = new int[1];
            x.BitUsed.CopyTo(iX, 0);

            int[] iY = new int[1];
            y.BitUsed.CopyTo(iY, 0);

            // The operands are reversed, so a mask of 255 sorts before a mask of 1 (255 - 1 > 0
            // puts x after y).
            iCompareResult = iY[0] - iX[0];

            return iCompareResult;
        }
    }
}
