/*
 * Holds one locomotive record: descriptive text fields, the chosen decoder's manufacturer, family
 * and model, a status, two optional CV indices and the list of DccAction CV settings. The
 * locomotive address is not stored. It is recomputed from that list on each request through
 * DccTranslator.InvertLocomotiveID, either as a number or as text. Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;

namespace LibDccDomain
{
    public class LocoFile : ICloneable
    {
        // --------------------------------------------------------------
        // ATTRIBUTES
        // --------------------------------------------------------------
        private string _strName;

        private string _strAuthor;

        private string _strComment;

        private string _strImgFileName;

        private string _strLocoType;

        private string _strLocoTime;

        private string _strLocoMfg;

        private string _strLocoOwner;

        private string _strLocoMaxSpeed;

        private string _strCreationDate;

        private string _strDccDecoderManufacturer;

        private string _strDccDecoderFamily;

        private string _strDccDecoderModel;

        /// <summary>
        /// Never set by the constructor, so it starts at the enum's zero value.
        /// </summary>
        private LocoStatus _eStatus;

        /// <summary>
        /// Slot 0 backs DccDecoderPrimaryIndex and slot 1 DccDecoderSecondaryIndex; both start
        /// null.
        /// </summary>
        private Nullable<int>[] _aiCvIndices;

        private List<DccAction> _listDccActions;

        private string _strFileFileName;

        // --------------------------------------------------------------
        // CONSTRUCTEURS
        // --------------------------------------------------------------
		public LocoFile()
		{
            // The action list and index array are created here so the accessors work on a fresh
            // object. The string fields stay null until assigned.
            _listDccActions = new List<DccAction>();
            _aiCvIndices = new Nullable<int>[2];
        }

        // --------------------------------------------------------------
        // ACCESSORS
        // --------------------------------------------------------------
        public string Name
        {
            get { return _strName; }
            set { _strName = value; }
        }

        public string FileFileName
        {
            get { return _strFileFileName; }
            set { _strFileFileName = value; }
        }

        public string Author
        {
            get { return _strAuthor; }
            set { _strAuthor = value; }
        }

        public string Comment
        {
            get { return _strComment; }
            set { _strComment = value; }
        }

        public string ImageFileName
        {
            get { return _strImgFileName; }
            set { _strImgFileName = value; }
        }

        public string LocomotiveType
        {
            get { return _strLocoType; }
            set { _strLocoType = value; }
        }

        public string LocomotiveTime
        {
            get { return _strLocoTime; }
            set { _strLocoTime = value; }
        }

        public string LocomotiveManufacturer
        {
            get { return _strLocoMfg; }
            set { _strLocoMfg = value; }
        }

        public string LocomotiveOwner
        {
            get { return _strLocoOwner; }
            set { _strLocoOwner = value; }
        }

        public string LocomotiveMaxSpeed
        {
            get { return _strLocoMaxSpeed; }
            set { _strLocoMaxSpeed = value; }
        }

        public string DccDecoderManufacturer
        {
            get { return _strDccDecoderManufacturer; }
            set { _strDccDecoderManufacturer = value; }
        }

        public string DccDecoderFamilyName
        {
            get { return _strDccDecoderFamily; }
            set { _strDccDecoderFamily = value; }
        }

        public string DccDecoderModel
        {
            get { return _strDccDecoderModel; }
            set { _strDccDecoderModel = value; }
        }

        public Nullable<int> DccDecoderPrimaryIndex
        {
            get { return _aiCvIndices[0]; }
            set { _aiCvIndices[0] = value; }
        }

        public Nullable<int> DccDecoderSecondaryIndex
        {
            get { return _aiCvIndices[1]; }
            set { _aiCvIndices[1] = value; }
        }

        public List<DccAction> DccActionsList
        {
            get { return _listDccActions; }
            set { _listDccActions = value; }
        }

        public string CreationDate
        {
            get { return _strCreationDate; }
            set { _strCreationDate = value; }
        }

        public LocoStatus Status
        {
            get { return _eStatus; }
            set { _eStatus = value; }
        }

        public string CalculatedStringIdFromCvList
        {
            get { return CalculateIdFromCV(); }
        }

        /// <summary>
        /// The address computed from the CVs, or -1 when they give none.
        /// </summary>
        public int CalculatedIdFromCvList
        {
            get
            {
                int iDecoderID;
                // The boolean result of InvertLocomotiveID is ignored here; the out value is
                // returned as is.
                new DccTranslator().InvertLocomotiveID(_listDccActions, out iDecoderID);
                return iDecoderID;
            }
        }

        // --------------------------------------------------------------
        // PUBLIC METHODS
        // --------------------------------------------------------------
        public void SetCreationDate()
        {
            // Uses local time and the current culture: "/" and ":" in a custom format become that
            // culture's date and time separators, giving day/month/year with a 24-hour clock.
            _strCreationDate = String.Format("{0:dd/MM/yyyy HH:mm:ss}", DateTime.Now);
        }

        public string CalculateIdFromCV()
        {
            // A new DccTranslator is made on every call, so the address always follows the current
            // action list.
            DccTranslator dccTranslator = new DccTranslator ();
            int iDecoderID;

            // When the translator reports failure the text is empty rather than "-1". This is what
            // the PDF export prints next to the decoder address label.
            if ( dccTranslator.InvertLocomotiveID(_listDccActions, out iDecoderID))
            {
                return iDecoderID.ToString();
            }
            else
            {
                return "";
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies references. The clone shares the DccAction list and the index
            // array with this object, so adding actions or setting a CV index on either changes
            // both. Replacing a string or the whole list affects only one.
            return this.MemberwiseClone();
        }
    }
}
