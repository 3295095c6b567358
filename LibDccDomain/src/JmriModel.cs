/*
 * Describes one decoder model within a family: its name, ratings kept as text, function count and
 * outputs. Text fields start as "?" so an unfilled model still displays something.
 */
using System.Collections.Generic;
using ElviMex.Utils;

namespace LibDccDomain
{
    public class JmriModel
    {
        private string _strName;

        private string _strMaxInputVolts;

        private string _strMaxMotorCurrent;

        /// <summary>
        /// No initial value is set, so the count starts at zero.
        /// </summary>
        private int _iNumFunctions;

        private List<JmriOutput> _listOutput;

        public JmriModel()
        {
            _strName = "?";
            _strMaxInputVolts = "?";
            _strMaxMotorCurrent = "?";
            // Outputs start empty; the ListOutput setter lets a caller swap in another list.
            _listOutput = new List<JmriOutput>();
        }

        public string ToString()
        {
            return _strName;
        }

        #region Accessors
        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string MaxInputVolts
        {
            get { return _strMaxInputVolts; }
            set { _strMaxInputVolts = value; }
        }

        public string MaxMotorCurrent
        {
            get { return _strMaxMotorCurrent; }
            set { _strMaxMotorCurrent = value; }
        }

        public int NumberOfFunctions
        {
            get { return _iNumFunctions; }
            set { _iNumFunctions = value; }
        }

        public List<JmriOutput> ListOutput
        {
            get { return _listOutput; }
            set { _listOutput = value; }
        }
        #endregion

        public static System.Predicate<JmriModel> ByName(string modelName)
        {
            // StringUtils.ContainsNoCase receives the searched name first and the model's name
            // second. JmriDccDecoder.ByModelName relies on this predicate for its Exists search.
            return delegate(JmriModel model) { return StringUtils.ContainsNoCase(modelName, model.Name); };
        }
    }
}
