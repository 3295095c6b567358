/*
 * Static helpers for DCC values: reading bit masks stored in BitArrays, building and parsing
 * dotted CV[.PI[.SI]] addresses, and converting between speed percentages and speed steps. Address
 * parsing turns bad parts into 0 rather than throwing.
 */
using System.Collections;

namespace LibDccDomain
{
    public class Utils
    {
        public const char DCC_ADDRESS_SEP = '.';

        /// <summary>
        /// Any text TryParse rejects, null included, becomes 0; "abc" gives 0.
        /// </summary>
        private static int ConvertStringToIntSafely(string strValue)
        {
            int iTmp;
            if (int.TryParse(strValue, out iTmp))
            {
                return iTmp;
            }

            return 0;
        }

        /// <summary>
        /// Returns the weight of the first set bit: a set array index 0 is bit 7 and gives 128,
        /// while index 7 gives 1. Returns -1 when no bit is set.
        /// </summary>
        public static int GetCvValueForFirstBitUsed(BitArray bitsUsed)
        {
            var iIndex = GetFirstBitUsedIndex(bitsUsed);
            if (iIndex == -1)
            {
                return -1;
            }

            return (int)System.Math.Pow(2, iIndex);
        }

        /// <summary>
        /// Scans from array index 0 and treats that index as the most significant bit, so for eight
        /// bits index i maps to bit 7 - i.
        /// </summary>
        public static int GetFirstBitUsedIndex(BitArray bitsUsed)
        {
            int iIndex = 0;
            bool bLoop = false;
            while (!bLoop && iIndex < bitsUsed.Length)
            {
                if (bitsUsed[iIndex])
                {
                    bLoop = true;
                }
                else
                {
                    iIndex++;
                }
            }

            if (!bLoop)
            {
                // bit not found ...
                return -1;
            }

            // computation is inverted
            return 7 - iIndex;
        }

        /// <summary>
        /// Writes the bits in array order with index 0 first: true, false, true gives "101", and an
        /// empty array gives "".
        /// </summary>
        public static string BuildStringByte(BitArray bits)
        {
            string strResult = "";
            foreach (bool bBit in bits)
            {
                strResult += (bBit ? "1" : "0");
            }

            return strResult;
        }

        /// <summary>
        /// Appends each optional part only when it is present: 257, 3, 1 gives "257.3.1", and 29,
        /// null, null gives "29".
        /// </summary>
        public static string BuildCvAddressFull(int iCV, int? iPI, int? iSI)
        {
            string strAddressFull = iCV.ToString();
            if (iPI.HasValue)
            {
                strAddressFull += "." + iPI.ToString();
            }
            if (iSI.HasValue)
            {
                strAddressFull += "." + iSI.ToString();
            }

            return strAddressFull;
        }

        public static void ExtractCvPiSiFromAddressFull(string strAddress, out int iCV, out int? iPI, out int? iSI)
        {
            // Parts past the third are ignored and unparseable parts become 0: "257.x" gives CV
            // 257 and PI 0, and an absent PI or SI stays null.
            string[] strDccAddress = strAddress.Split(new[] { DCC_ADDRESS_SEP });
            if (strDccAddress.Length != 0)
            {
                iCV = ConvertStringToIntSafely(strDccAddress[0]);
            }
            else
            {
                iCV = 0;
            }

            if (strDccAddress.Length > 1)
            {
                iPI = ConvertStringToIntSafely(strDccAddress[1]);
            }
            else
            {
                iPI = null;
            }

            if (strDccAddress.Length > 2)
            {
                iSI = ConvertStringToIntSafely(strDccAddress[2]);
            }
            else
            {
                iSI = null;
            }
        }

        /// <summary>
        /// True when the full address holds a PI, e.g. "257.3"; "29" gives false.
        /// </summary>
        public static bool IsIndexedVariableCV(string strCvAddressFull)
        {
            int iCV;
            int? iPI, iSI;
            ExtractCvPiSiFromAddressFull(strCvAddressFull, out iCV, out iPI, out iSI);
            // A PI that failed to parse is 0 but still present, so "257.x" counts as indexed.
            return iPI.HasValue;
        }

        /// <summary>
        /// Running steps of a mode: 14, 28, and 126 for 128 steps, whose first two codes are stop
        /// and emergency stop.
        /// </summary>
        private static int GetMaxSpeedStep(SpeedSteps speedSteps)
        {
            // For the other modes, the enum's integer value is used directly as the step count.
            return speedSteps == SpeedSteps.Steps128 ? 126 : (int)speedSteps;
        }

        /// <summary>
        /// Speed percentage to the nearest step of the mode, e.g. 50 % gives 14 in 28 steps and 63
        /// in 128 steps.
        /// </summary>
        public static int CalculateSpeedStep(double dblSpeedPercentage, SpeedSteps speedSteps)
        {
            // Midpoints round to even: 25 % in 14 steps is 3.5 and gives 4, while 75 % is 10.5 and
            // gives 10.
            return (int)System.Math.Round(dblSpeedPercentage * GetMaxSpeedStep(speedSteps) / 100.0);
        }

        /// <summary>
        /// Inverse of CalculateSpeedStep: the percentage a step of the mode stands for.
        /// </summary>
        public static double CalculateSpeedPercentage(int iSpeedStep, SpeedSteps speedSteps)
        {
            // Step 63 in 128 steps gives 50.0; no rounding is applied.
            return iSpeedStep * 100.0 / GetMaxSpeedStep(speedSteps);
        }
    }
}
