/*
 * Extension helpers for case-insensitive search in one string or a list, the common prefix of
 * several strings, and file names stripped of invalid characters.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ElviMex.Utils
{
	public static class StringUtils
	{
		/// <summary>
		/// Vrai si strText contient strSearched, sans tenir compte de la casse
		/// (ni des accents si bIgnoreAccents)
		/// </summary>
		public static bool ContainsNoCase(this string strSearched, string strText, bool bIgnoreAccents)
		{
			// A null on either side answers false rather than throwing.
			if (strSearched == null || strText == null)
				return false;
			CompareOptions options = CompareOptions.IgnoreCase;
			if (bIgnoreAccents)
				options |= CompareOptions.IgnoreNonSpace;
			// The receiver is the needle: "ab".ContainsNoCase("xABy") is true, with
			// culture-invariant comparison.
			return CultureInfo.InvariantCulture.CompareInfo.IndexOf(strText, strSearched, options) >= 0;
		}

		public static bool ContainsNoCase(this string strSearched, string strText)
		{
			return ContainsNoCase(strSearched, strText, false);
		}

		public static bool ContainsNoCaseInList(this string strSearched, IEnumerable<string> listText, bool bIgnoreAccents)
		{
			foreach (string strText in listText)
			{
				if (ContainsNoCase(strSearched, strText, bIgnoreAccents))
					return true;
			}
			// An empty list answers false.
			return false;
		}

		/// <summary>
		/// Plus long début commun à toutes les chaines de la liste
		/// </summary>
		public static string FindCommonPrefix(List<string> listStr)
		{
			if (listStr.Count == 0)
				return "";
			string strPrefix = listStr[0];
			foreach (string str in listStr)
			{
				int i = 0;
				while (i < strPrefix.Length && i < str.Length && strPrefix[i] == str[i])
					i++;
				// The prefix only shrinks: ["abcd","abx","ab"] gives "abcd", then "ab", then "ab".
				strPrefix = strPrefix.Substring(0, i);
			}
			return strPrefix;
		}

		public static string RemoveInvalidFileNameChars(string strFileName)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				// Each invalid character is dropped, not replaced, so "a:b" becomes "ab" where ':'
				// is invalid.
				strFileName = strFileName.Replace(c.ToString(), "");
			}
			return strFileName;
		}
	}
}
