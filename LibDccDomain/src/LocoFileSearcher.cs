/*
 * Finds locomotive files either by free text or by a numeric ID that each file computes from its
 * CVs. For text, each space-separated word earns weighted points for every field it matches, and
 * only the files sharing the highest total are returned. Scores pass through three CalculateScore
 * overloads (words, then fields, then one field) and are kept in a dictionary for a second pass.
 * Both searches return a new list in input order.
 */
using System.Collections.Generic;
using ElviMex.Utils;

namespace LibDccDomain
{
    public static class LocoFileSearcher
    {
        public static List<LocoFile> ApplyResearch(List<LocoFile> listDccFile, string strCriterion)
        {
            var dicResult = new Dictionary<LocoFile, int>();
            var listResult = new List<LocoFile>();

            // Runs of spaces give no empty words. A blank criterion yields no words, so every
            // score is 0 and the result is empty.
            string[] astrCriterion = strCriterion.Split(new[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);

            int iScore;
            int iScoreMax = 0;
            foreach (LocoFile dccFile in listDccFile)
            {
                iScore = CalculateScore(dccFile, astrCriterion);
                dicResult.Add(dccFile, iScore);
                if (iScore > iScoreMax)
                {
                    iScoreMax = iScore;
                }
            }

            if (iScoreMax == 0)
            {
                // nothing found
                return listResult;
            }

            // The second pass walks the original list rather than the dictionary, so ties come
            // back in input order: scores 5, 2, 5 return the first and third files.
            foreach (LocoFile dccFile in listDccFile)
            {
                if (dicResult[dccFile] == iScoreMax)
                {
                    listResult.Add(dccFile);
                }
            }

            return listResult;
        }

        public static List<LocoFile> ApplyResearch(List<LocoFile> listDccFile, int iID)
        {
            string strID;
            var listResult = new List<LocoFile>();

            foreach (LocoFile dccFile in listDccFile)
            {
                strID = dccFile.CalculateIdFromCV();
                // Files whose computed ID is null or empty never match.
                if (!string.IsNullOrEmpty(strID) && System.Convert.ToInt32(strID) == iID)
                {
                    listResult.Add(dccFile);
                }
            }

            return listResult;
        }

        private static int CalculateScore(LocoFile dccFile, string[] astrCriterion)
        {
            int iResult = 0;
            foreach (string strCriterion in astrCriterion)
            {
                iResult += CalculateScore(dccFile, strCriterion);
            }

            return iResult;
        }

        /// <summary>
        /// Weights favour the name (4) over the type (3), the other descriptive fields (2) and the
        /// comment (1); a word matching the name and the comment scores 5.
        /// </summary>
        private static int CalculateScore(LocoFile dccFile, string strCriterion)
        {
            int iResult = 0;
            iResult += CalculateScore(dccFile.Comment, strCriterion, 1);
            iResult += CalculateScore(dccFile.LocomotiveTime, strCriterion, 2);
            iResult += CalculateScore(dccFile.Author, strCriterion, 2);
            iResult += CalculateScore(dccFile.LocomotiveManufacturer, strCriterion, 2);
            iResult += CalculateScore(dccFile.LocomotiveOwner, strCriterion, 2);
            iResult += CalculateScore(dccFile.DccDecoderFamilyName + dccFile.DccDecoderManufacturer, strCriterion, 2);
            iResult += CalculateScore(dccFile.LocomotiveType, strCriterion, 3);
            iResult += CalculateScore(dccFile.Name, strCriterion, 4);

            return iResult;
        }

        private static int CalculateScore(string property, string criterion, int score)
        {
            if (StringUtils.ContainsNoCase(criterion, property, true))
            {
                return score;
            }

            return 0;
        }
    }
}
