/*
 * Pairs a label, "?" until set, with a DccAction built from a CV, an optional primary and
 * secondary index, and a value. The predicate finds resets by target address.
 */
namespace LibDccDomain
{
    public class JmriFactReset
    {
        private string _strLabel;

        private DccAction _dccAction;

        public JmriFactReset(int iCV, int iValue)
        {
            _strLabel = "?";
            _dccAction = new DccAction(iCV, iValue);
        }

        public JmriFactReset(int iCV, int iPI, int iSI, int iValue)
        {
            _strLabel = "?";
            _dccAction = new DccAction(iCV, iPI, iSI, iValue);
        }

        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        public DccAction DccAction
        {
            get { return _dccAction; }
        }

        public static System.Predicate<JmriFactReset> ByCvAddressFull(DccAction dccAction)
        {
            // Only CvAddressFull is compared, so two resets for the same address but different
            // values match each other.
            return delegate(JmriFactReset reset) { return reset.DccAction.CvAddressFull == dccAction.CvAddressFull; };
        }
    }
}
