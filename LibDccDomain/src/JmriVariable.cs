/*
 * Describes one decoder variable: its CV number with optional primary and secondary indices,
 * label, default value and allowed range, which of eight bits are used, an output number and a
 * function name. The value -1 marks an unset CV or index, and ToString joins the set parts into a
 * dotted address. Static predicates serve List.Find lookups such as JmriDccDecoder.GetCV.
 */
using System.Collections;
using ElviMex.Utils;

namespace LibDccDomain
{
    public class JmriVariable
    {
        private int _iCV;

        private int _iPI;

        private int _iSI;

        private string _strLabel;

        private int _iDefValue;

        private int _iMinValue;

        private int _iMaxValue;

        /// <summary>
        /// Eight flags, all false until SetBitUsed marks some.
        /// </summary>
        private BitArray _bitUsed;

        private int _iMinOut;

        private string _strFunctionName;

        public JmriVariable()
        {
            _iCV = -1;
            _iPI = -1;
            _iSI = -1;
            _strLabel = "?";
            _iDefValue = 0;
            _iMinValue = 0;
            // The default range 0 to 255 spans one byte.
            _iMaxValue = 255;
            _bitUsed = new BitArray(8);
            _iMinOut = -1;
            _strFunctionName = null;
        }

        public JmriVariable(int iCvNumber): this ()
        {
            _iCV = iCvNumber;
        }

        public void SetBitUsed ( params int[] aiBitUsedIndex)
        { 

            // Earlier marks are cleared first, so each call replaces the whole set: SetBitUsed(0,
            // 3, 9) leaves only bits 0 and 3 set, with index 9 lying outside 0 to 7 and silently
            // skipped.
            _bitUsed.SetAll ( false );
            foreach ( int iBitUsedIndex in aiBitUsedIndex )
            {
                if ( iBitUsedIndex < _bitUsed.Length && iBitUsedIndex >= 0)
                {
                    _bitUsed[iBitUsedIndex] = true;
                }
            }
        }

        public string ToString()
        {
            string strAddress = _iCV.ToString();

            // Each index is appended only when set: CV 31 with primary index 16 and no secondary
            // index gives "31.16", and with neither index just "31".
            if (_iPI != -1)
            {
                strAddress += "." + _iPI.ToString();
            }
            if ( _iSI != -1 )
            {
                strAddress += "." + _iSI.ToString();
            }

            return strAddress;
        }

        public static System.Predicate<JmriVariable> ByCvNumber(int iCvNumber)
        {
            // Compares only the CV number, so variables that differ only by index all match.
            return delegate(JmriVariable variable) { return variable.CV == iCvNumber; };
        }

        public static System.Predicate<JmriVariable> ByLabel(string strLabel)
        {
            return delegate(JmriVariable variable) { return variable.Label == strLabel; };
        }

        #region Accessors

        public int CV
        {
            get { return _iCV; }
            set { _iCV = value; }
        }

        public int PrimaryIndex
        {
            get { return _iPI; }
            set { _iPI = value; }
        }

        public int SecondaryIndex
        {
            get { return _iSI; }
            set { _iSI = value; }
        }

        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }

        public int DefaultValue
        {
            get { return _iDefValue; }
            set { _iDefValue = value; }
        }

        public int MinimumValue
        {
            get { return _iMinValue; }
            set { _iMinValue = value; }
        }

        public int MaximumValue
        {
            get { return _iMaxValue; }
            set { _iMaxValue = value; }
        }

        public BitArray BitUsed
        {
            get { return _bitUsed; }
            set { _bitUsed = value; }
        }

        public int DecoderOutput
        {
            get { return _iMinOut; }
            set { _iMinOut = value; }
        }

        public string FunctionName
        {
            get { return _strFunctionName; }
            set { _strFunctionName = value; }
        }
        #endregion


    }
}
