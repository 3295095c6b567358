/*
 * Holds one decoder family definition: descriptive data (author, manufacturer, family, version
 * range, source path) plus the CV variables, models and factory-reset actions that a parser fills
 * through the exposed lists. GetCV and ContainsCV look variables up by CV number.
 * FamilyWithModelsInfo builds a display name from the family and its model names. The static
 * predicate builders let callers search a List<JmriDccDecoder> with Find or Exists. Nothing here
 * checks or removes duplicates, so lookups return the first match.
 */
using System.Collections.Generic;
using ElviMex.Utils;

namespace LibDccDomain
{
    public class JmriDccDecoder
    {
        // --------------------------------------------------------------
        // MANUFACTURER ATTRIBUTES
        // --------------------------------------------------------------
        private string _strAuthor;

        private string _strMfg;

        private string _strFamily;

        private int _iLowVersionID;

        private int _iHighVersionID;

        private string _strFilePath;

        // --------------------------------------------------------------
        // PARSER ATTRIBUTES
        // --------------------------------------------------------------
        private List<JmriModel> _listModels;

        private List<JmriVariable> _listVariablesCV;

        private List<JmriFactReset> _listFactoryResets;

        /// <summary>
        /// Null until a caller sets it; PrimaryIndexCV exposes it unchanged, so consumers must
        /// handle the no-index case.
        /// </summary>
        private int? _iPrimaryIndex;

        private int? _iSecondaryIndex;

        private bool _bStandardBasicSpeedCurve;

        private bool _bStandardSpeedCurve;

        private bool _bStandardMappingFunctions;

        /// <summary>
        /// Set to -1 by the constructor and changed only through FirstCvForSpeedTable, so -1 means
        /// no first CV has been assigned.
        /// </summary>
        private int _iFirstCvSpeedTable;
        

        // --------------------------------------------------------------
        // CONSTRUCTORS
        // --------------------------------------------------------------
        public JmriDccDecoder()
        {
            // The three lists are created here. ListVariablesCV and ListModels have no setter, so
            // those two references stay the same for the object's lifetime and callers fill them
            // in place.
            _listVariablesCV = new List<JmriVariable>();
            _listModels = new List<JmriModel>();
            _listFactoryResets = new List<JmriFactReset>();

            _iPrimaryIndex = null;
            _iSecondaryIndex = null;

            _bStandardBasicSpeedCurve = false;
            _bStandardSpeedCurve = false;
            _iFirstCvSpeedTable = -1;

            _bStandardMappingFunctions = false;
        }

        // --------------------------------------------------------------
        // PRIVATE METHODS
        // --------------------------------------------------------------
        private string BuildFamilyWithModelsInfo()
        {
            string strFamilyUpdated = "";
            string strDecoderRoot;
            List<string> listModelsName = new List<string>();

            // With one model the suffix is its full name: family "F" and model "M" give "F [ M ]".
            // With no models neither branch runs and the family comes back bare.
            if (_listModels.Count == 1)
            {
                strFamilyUpdated = " [ " + _listModels[0].Name + " ]";
            }
            else if (_listModels.Count > 1)
            {
                foreach (JmriModel m in _listModels)
                {
                    listModelsName.Add(m.Name);
                }

                // For several models only the shared root from StringUtils.FindCommonPrefix is
                // shown. A root of one character or less adds no suffix, so family "F" with root
                // "AB" gives "F [ AB... ]" while root "A" gives "F".
                strDecoderRoot = StringUtils.FindCommonPrefix(listModelsName);

                if (strDecoderRoot.Length > 1)
                {
                    strFamilyUpdated = " [ " + strDecoderRoot + "... ]";
                }
                else
                {
                    strFamilyUpdated = "";
                }
            }

            return _strFamily + strFamilyUpdated;
        }

        #region Accessors
        public string Author
        {
            get { return _strAuthor; }
            set { _strAuthor = value; }
        }

        public string Manufacturer
        {
            get { return _strMfg; }
            set { _strMfg = value; }
        }

        public string Family
        {
            get { return _strFamily; }
            set { _strFamily = value; }
        }

        /// <summary>
        /// Path of the file the definition was loaded from; null for a definition built in memory.
        /// </summary>
        public string FilePath
        {
            get { return _strFilePath; }
            set { _strFilePath = value; }
        }

        /// <summary>
        /// Recomputed on every read from the current model list, so it reflects models added after
        /// loading.
        /// </summary>
        public string FamilyWithModelsInfo
        {
            get { return BuildFamilyWithModelsInfo(); }
        }

        public int VersionLowID
        {
            get { return _iLowVersionID; }
            set { _iLowVersionID = value; }
        }

        public int VersionHighID
        {
            get { return _iHighVersionID; }
            set { _iHighVersionID = value; }
        }

        public int FirstCvForSpeedTable
        {
            get { return _iFirstCvSpeedTable; }
            set { _iFirstCvSpeedTable = value; }
        }

        public List<JmriVariable> ListVariablesCV
        {
            get { return _listVariablesCV; }
        }

        public List<JmriModel> ListModels
        {
            get { return _listModels; }
        }

        public List<JmriFactReset> ListFactoryResets
        {
            get { return _listFactoryResets; }
            // Unlike the variable and model lists, this list can be replaced by a caller.
            set { _listFactoryResets = value; }
        }

        public int? PrimaryIndexCV
        {
            get { return _iPrimaryIndex; }
            set { _iPrimaryIndex = value; }
        }

        public int? SecondaryIndexCV
        {
            get { return _iSecondaryIndex; }
            set { _iSecondaryIndex = value; }
        }

        /// <summary>
        /// 
        /// Arbitrary (for now) conversion from the number of steps to the duration to go fully from stop to full speed
        /// If a better conversion is known, it can go here
        /// 
        /// </summary>
        public double CoefStepDuration
        {
            get { return 0.89; }
        }

        public bool StandardBasicSpeedCurve
        {
            get { return _bStandardBasicSpeedCurve; }
            set { _bStandardBasicSpeedCurve = value; }
        }

        public bool StandardSpeedCurve
        {
            get { return _bStandardSpeedCurve; }
            set { _bStandardSpeedCurve = value; }
        }

        public bool StandardMappingFunctions
        {
            get { return _bStandardMappingFunctions; }
            set { _bStandardMappingFunctions = value; }
        }

        #endregion

        // --------------------------------------------------------------
        // PUBLIC METHODS
        // --------------------------------------------------------------
        public JmriVariable GetCV(int iCV)
        {
            // List.Find returns the first variable whose CV matches, so with duplicate CV numbers
            // only the first is ever returned.
            JmriVariable jmriCV = _listVariablesCV.Find(JmriVariable.ByCvNumber(iCV));
            // An unknown CV yields a fresh JmriVariable carrying only the CV number and the
            // constructor defaults (range 0 to 255, default 0). It is not added to the list, so
            // ContainsCV stays false for it.
            if (jmriCV == null) return new JmriVariable(iCV);
            return jmriCV;
        }

        public bool ContainsCV(int iCV)
        {
            if (_listVariablesCV.Find(JmriVariable.ByCvNumber(iCV)) == null) return false;
            return true;
        }

        public override string ToString()
        {
            // Returns the plain family, not FamilyWithModelsInfo, so displays relying on ToString
            // show no model suffix.
            return Family;
        }

        public static System.Predicate<JmriDccDecoder> ByManufacturerAndFamily(string mfg, string family)
        {
            return delegate(JmriDccDecoder dccDecoder)
            {
                // String == is an ordinal, case-sensitive comparison, so both values must match
                // exactly.
                return dccDecoder.Manufacturer == mfg && dccDecoder.Family == family;
            };
        }

        public static System.Predicate<JmriDccDecoder> ByFamily(string family)
        {
            return delegate(JmriDccDecoder dccDecoder) { return dccDecoder.Family == family; };
        }

        public static System.Predicate<JmriDccDecoder> ByModelName(string modelName)
        {
            return delegate(JmriDccDecoder dccDecoder)
            {
                // Matches when any model passes JmriModel.ByName, which delegates to
                // StringUtils.ContainsNoCase instead of the exact == checks of the two predicates
                // above.
                return dccDecoder.ListModels.Exists(JmriModel.ByName(modelName));
            };

        }
    }
}
