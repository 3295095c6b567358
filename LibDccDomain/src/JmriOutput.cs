/*
 * Data holder for one decoder output: name, label and maximum current, all kept as text.
 */
namespace LibDccDomain
{
    public class JmriOutput
    {
        private string _strName;

        private string _strLabel;

        private string _strMaxCurrent;

        public JmriOutput()
        {
            // Reads before any assignment return "?" rather than null.
            _strName = "?";
            _strLabel = "?";
            _strMaxCurrent = "?";
        }

        #region Accessors

        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        public string MaxCurrent
        {
            get { return _strMaxCurrent; }
            set { _strMaxCurrent = value; }
        }
        #endregion
    }
}
