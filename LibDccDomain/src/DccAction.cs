using System;
using System.Collections.Generic;
using System.Linq;

namespace LibDccDomain
{
    /// <summary>
    /// Cette classe reprend les actions à faire sur le décodeur pour parametrer la loco
    /// Par exemple modifier la cv2 à la valeur 100
    /// CV nombre
    /// PI nombre null 
    /// SI nombre null 
    /// Value nombre
    /// </summary>
    public class DccAction 
    {
        //Private attributes
        private int _iCV;
        private int? _iPI;
        private int? _iSI;
        private int _iValue;

        #region accessors

        public int CvAddress
        {
            get { return _iCV; }
        }

        public int? PiAddress
        {
            get { return _iPI; }
            set { _iPI = value; }
        }

        public int? SiAddress
        {
            get { return _iSI; }
            set { _iSI = value; }
        }

        public int CvValue
        {
            get { return _iValue; }
            set { _iValue = value; }
        }

        /// <summary>
        /// Reading formats the address from CV, PI and SI. Writing parses the text back into all
        /// three fields and replaces them.
        /// </summary>
        public string CvAddressFull
        {
            get { return BuildCvAddressFull(); }
            set { FillCvPiSiFromAddressFull(value); }
        }

        #endregion

        #region predicate for Find function
        /// <summary>
        /// Provide a delegate to check a dccAction with some cv, pi and si address
        /// </summary>
        public static Predicate<DccAction>
            ByCvAddress(int iCvAddress)
        {
            return dccAction => dccAction.CvAddress == iCvAddress;
        }

        /// <summary>
        /// Provide a delegate to check a dccAction with some cv, pi and si address
        /// </summary>
        public static Predicate<DccAction>
            ByCvPiSiAddresses(int iCv, int? iPi, int? iSi)
        {
            // PI or SI is compared only when the action has one; a missing argument is compared as
            // -1.
            return delegate(DccAction dccAction)
            {
                bool bFoundAction = (dccAction.CvAddress == iCv);
                if (dccAction.PiAddress.HasValue)
                    bFoundAction &= dccAction.PiAddress.Value == iPi.GetValueOrDefault(-1);
                if (dccAction.SiAddress.HasValue)
                    bFoundAction &= dccAction.SiAddress.Value == iSi.GetValueOrDefault(-1);
                return bFoundAction;
            };
        }

        /// <summary>
        /// Provide a delegate to check a dccAction with a complete CV address
        /// </summary>
        public static Predicate<DccAction>
            ByCvAddressFull(DccAction dccActionInput)
        {
            return delegate(DccAction dccAction)
            {
                return dccAction.CvAddressFull == dccActionInput.CvAddressFull;
            };
        }

        #endregion

        #region ctor Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DccAction(int iCV, int iValue)
        {
            _iCV = iCV;
            _iPI = null;
            _iSI = null;
            _iValue = iValue;
        }

        /// <summary>
        /// Constructor with PI and SI
        /// </summary>
        public DccAction(int iCV, int iPI, int iSI, int iValue)
        {
            _iCV = iCV;
            _iValue = iValue;

            if (iPI != -1)
                _iPI = iPI;

            if (iSI != -1)
                _iSI = iSI;
        }

        /// <summary>
        /// Constructor with complete CV address
        /// </summary>
        public DccAction(string strAddressFull, int iValue)
        {
            FillCvPiSiFromAddressFull(strAddressFull);
            _iValue = iValue;
        }

        /// <summary>
        /// Build the full cv address from CV PI SI
        /// </summary>
        private string BuildCvAddressFull()
        {
            return Utils.BuildCvAddressFull(_iCV, _iPI, _iSI);
        }

        /// <summary>
        /// Extract CV PI SI from the full cv address
        /// </summary>
        private void FillCvPiSiFromAddressFull(string strAddress)
        {
            Utils.ExtractCvPiSiFromAddressFull(strAddress, out _iCV, out _iPI, out _iSI);
        }

        #endregion
    }
}
