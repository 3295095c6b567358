/*
 * Translates values a user enters, such as a locomotive address, option bits or percentages, into
 * DccAction lists of CV numbers and values, and decodes such lists back. The address and
 * option-byte methods need no decoder. The throttle and speed methods read each CV's minimum and
 * maximum from the JmriDccDecoder given to the constructor. Each Invert method looks actions up by
 * CV number alone. When a needed CV is missing, it returns false and sets its outputs to -1.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using System.Text;
using ElviMex.Utils;
using System.Linq;

namespace LibDccDomain
{
    /// <summary>
    /// Translation of human data in CV value
    /// </summary>
    public class DccTranslator
    {
        /// <summary>
        /// Upper bound for long addresses; for example 10239 encodes as CV17 = 192 + 39 = 231 and
        /// CV18 = 255.
        /// </summary>
        public const int MAX_ID = 10239;

        #region Private attributes

        /// <summary>
        /// Required by every method that calls GetCV or ContainsCV on it.
        /// </summary>
        private JmriDccDecoder _decoderType;

        #endregion

        #region ctor Destructor

        /// <summary>
        ///ctor
        /// </summary>
        public DccTranslator(JmriDccDecoder decoderType)
        {
            _decoderType = decoderType;
        }

        /// <summary>
        ///ctor
        /// </summary>
        public DccTranslator()
        {
            // With no decoder, only the address and option-byte methods can be used; the others
            // would dereference null.
            _decoderType = null;
        }

        #endregion

        #region Public methods

        public int ConvertPerToCvRange(int iPer, JmriVariable varCV)
        {
            // Maps 0..100 linearly onto the variable's range; with min 0 and max 255, 50% gives
            // 127.5, which Math.Round takes to the even value 128.
            return (int)Math.Round((iPer * (varCV.MaximumValue - varCV.MinimumValue) / 100.0) + varCV.MinimumValue);
        }

        public int ConvertCvRangeToPer(int iCvValue, JmriVariable varCV)
        {
            // The inverse mapping: with min 0 and max 255, 128 gives 50.2, which rounds to 50, so
            // the value round-trips.
            return (int)Math.Round((iCvValue - varCV.MinimumValue) * 100.0 / (varCV.MaximumValue - varCV.MinimumValue));
        }

        /// <summary>
        /// Translate a true/false decision byte to a decimal
        /// </summary>
        private DccAction TranslateCvOptionByte(BitArray bitArray, int iCV)
        {
            // Packs the bits into an int with bit 0 as the lowest; a BitArray longer than 32 bits
            // would not fit one int.
            int[] iResult = new int[1];
            bitArray.CopyTo(iResult, 0);
            return new DccAction(iCV, iResult[0]);
        }

        /// <summary>
        /// Translate a human id to CV value dependant on a option byte CV. IDs up to
        /// iLastShortAddress (99 or 127, as set by the user) are short addresses.
        /// </summary>
        public List<DccAction> TranslateLocomotiveID(int iID, int iValueCv29, int iLastShortAddress)
        {
            List<DccAction> result = new List<DccAction>();

            // Out-of-range IDs return an empty list, not an error.
            if (iID < 0 || iID > MAX_ID)
                return result;

            // The existing CV29 value keeps all its other bits; only bit 5 is changed below.
            BitArray bitArrayOptionByte = new BitArray(BitConverter.GetBytes(iValueCv29));

            // Bit 5 of CV29 selects the mode: cleared for a short address in CV1, set for a long
            // address in CV17 and CV18.
            if (iID <= iLastShortAddress)
            {
                //default mode
                bitArrayOptionByte[5] = false;
                result.Add(new DccAction(DccTools.CV_NUMBER_1, iID));
            }
            else
            {
                //long mode
                bitArrayOptionByte[5] = true;

                // For example, ID 1234 gives CV17 = 192 + 4 = 196 and CV18 = 210; the added 192
                // sets the two top bits of CV17.
                int cv17 = 192 + (iID / 256);
                int cv18 = iID % 256;

                result.Add(new DccAction(DccTools.CV_NUMBER_17, cv17));
                result.Add(new DccAction(DccTools.CV_NUMBER_18, cv18));
            }

            // CV29 comes last in the result. With a starting CV29 of 6 and a long ID, bit 5 is
            // added and 38 is stored.
            result.Add(TranslateCvOptionByte(bitArrayOptionByte,DccTools.CV_NUMBER_29));
            return result;
        }

        /// <summary>
        /// Translate a true/false decision byte to a decimal
        /// </summary>
        public DccAction TranslateCvOptionByte(bool[] abBits, int iCV)
        {
            return TranslateCvOptionByte(new BitArray(abBits), iCV);
        }

        public bool[] InvertTranslationCvOptionByte(int iValue)
        {
            // Keeps the low byte of a positive value, so 300 becomes 44; a negative value stays
            // negative and Convert.ToByte throws.
            iValue %= byte.MaxValue+1;

            BitArray bitArr = new BitArray(new byte[] { Convert.ToByte(iValue) });

            bool[] result = new bool[8];
            for (int i = 0; i < result.Length; ++i)
            {
                if (i < bitArr.Count)
                    result[i] = bitArr[i];
                else
                    result[i] = false;
            }

            return result;
        }

        public bool InvertLocomotiveID(List<DccAction> listDccActions, 
            out int iID)
        {
            int iCvValue1;
            int iCvValue17;
            int iCvValue18;
            int iCvValue29;

            // Find returns the first action with each CV number, whatever its PI or SI.
            DccAction result29 = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_29));
            DccAction result1 = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_1));
            DccAction result17 = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_17));
            DccAction result18 = listDccActions.Find(DccAction.ByCvAddress(DccTools.CV_NUMBER_18));

            if (result29 == null)
            {
                iID = -1;
                return false;
            }

            iCvValue29 = result29.CvValue;
            // A CV that is absent becomes -1, which the next overload takes as missing.
            iCvValue1 = (result1 == null ? -1 : result1.CvValue);
            iCvValue17 = (result17 == null ? -1 : result17.CvValue);
            iCvValue18 = (result18 == null ? -1 : result18.CvValue);

            return InvertLocomotiveID(iCvValue1, iCvValue17, iCvValue18,
                iCvValue29, out iID);
        }

        public bool InvertLocomotiveID(int iCvValue1, int iCvValue17,
            int iCvValue18, int iCvValue29, out int iID)
        {
            iID = -1;
            // For example, CV29 = 38 has bit 5 set, so the ID is read from CV17 and CV18.
            bool[] abOptionByte = InvertTranslationCvOptionByte(iCvValue29);

            //Short address in CV1, long address in CV17 and CV18
            if (!abOptionByte[5])
            {
                if (iCvValue1 == -1)
                    return false;

                iID = iCvValue1;
            }
            else
            {
                if (iCvValue17 == -1 || iCvValue18 == -1)
                    return false;

                // Reverses the encoding: CV17 = 196 and CV18 = 210 give 4 × 256 + 210 = 1234.
                iID = (iCvValue17 - 192) * 256 + iCvValue18;
            }

            return true;
        }

        #region New Throttle Setting
        private DccAction TranslateStepInterval(int iPercentage, int iCV)
        {
            // The percentage is scaled to the range declared for that CV in the decoder.
            return new DccAction(iCV,
                            ConvertPerToCvRange(iPercentage, _decoderType.GetCV(iCV)));
        }

        private bool InvertStepInterval(List<DccAction> listDccActions, int iCV, out int iPer)
        {
            DccAction result = listDccActions.Find(DccAction.ByCvAddress(iCV));
            iPer = -1;
            if (result == null)
            {
                return false;
            }

            // The stored value is converted back to a percentage of the decoder's range.
            iPer = ConvertCvRangeToPer(result.CvValue, _decoderType.GetCV(iCV));

            return true;
        }

        public DccAction TranslateAccelerationStepInterval(int iPercentage)
        {
            return TranslateStepInterval(iPercentage, 3);
        }

        public DccAction TranslateBreakingStepInterval(int iPercentage)
        {
            return TranslateStepInterval(iPercentage, 4);
        }

        public List<DccAction> TranslateBasicSpeedCurve(
            int iMinVoltage, int iSpeedMax, int iSpeedAverage)
        {
            List<DccAction> listDccActions = new List<DccAction>();

            // CV5 is always emitted, while CV2 and CV6 are added only when the decoder declares
            // them.
            if (_decoderType.ContainsCV(2)) //Min voltage optionnal
                listDccActions.Add(new DccAction(2,
                    ConvertPerToCvRange(iMinVoltage, _decoderType.GetCV(2))));

            listDccActions.Add(new DccAction(5, 
                ConvertPerToCvRange(iSpeedMax, _decoderType.GetCV(5))));

            if (_decoderType.ContainsCV(6)) //Average speed optionnal
                listDccActions.Add(new DccAction(6, 
                    ConvertPerToCvRange(iSpeedAverage, _decoderType.GetCV(6))));

            return listDccActions;
        }

        public bool InvertAccelerationStepInterval(List<DccAction> listDccActions,
                                                    out int iPercentage)
        {
            return InvertStepInterval(listDccActions, 3, out iPercentage);

        }

        public bool InvertBreakingStepInterval(List<DccAction> listDccActions,
                                                out int iPercentage)
        {
            return InvertStepInterval(listDccActions, 4, out iPercentage);
        }

        public bool InvertBasicSpeedCurve(List<DccAction> listDccActions,
                                            out int iMinVoltage, out int iSpeedMax,
                                            out int iSpeedAverage)
        {
            DccAction resultVoltage = listDccActions.Find(DccAction.ByCvAddress(2));
            DccAction resultSpeedMax = listDccActions.Find(DccAction.ByCvAddress(5));
            DccAction resultSpeedAverage = listDccActions.Find(DccAction.ByCvAddress(6));

            // The result is true only when CV2, CV5 and CV6 are all present; each missing one
            // reports -1.
            bool isValid = (resultVoltage != null) && (resultSpeedMax != null) &&
                           (resultSpeedAverage != null);

            if (resultVoltage != null)
                iMinVoltage = ConvertCvRangeToPer(resultVoltage.CvValue, _decoderType.GetCV(2));
            else
                iMinVoltage = -1;

            if (resultSpeedMax != null)
                iSpeedMax = ConvertCvRangeToPer(resultSpeedMax.CvValue, _decoderType.GetCV(5));
            else
                iSpeedMax = -1;

            if (resultSpeedAverage != null)
                iSpeedAverage = ConvertCvRangeToPer(resultSpeedAverage.CvValue, _decoderType.GetCV(6));
            else
                iSpeedAverage = -1;

            return isValid;
        }
        #endregion

        #endregion
    }
}
