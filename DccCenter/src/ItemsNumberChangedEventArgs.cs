/*
 * Carries an item count as event data, set when the event is raised.
 */
using System;

namespace DccCenter
{
    public class ItemsNumberChangedEventArgs:EventArgs
    {
        public int ItemsNumber;

        public ItemsNumberChangedEventArgs(int iNumber)
        {
            ItemsNumber = iNumber;
        }
    }
}
