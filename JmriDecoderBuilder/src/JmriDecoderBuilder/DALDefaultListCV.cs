/*
 * Reads a semicolon-separated UTF-16 text file into a list of JmriVariable objects, one for each
 * data line whose first field parses as an integer. Blank lines and lines starting with '#' are
 * skipped. Tabs are stripped before splitting. Lines with fewer than two fields, or with a
 * non-numeric first field, are dropped without error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LibDccDomain;

namespace JmriDecoderBuilder
{
   /// <summary>
   /// Manage the file which contains the defined CV of all NMRA DCC Standards
   /// </summary>
   internal class DALDefaultListCV
   {
      /// <summary>
      /// Load preenregistrer list of jmri Variables
      /// </summary>
      /// <returns></returns>
      public bool LoadDefaultList(string filePath, out List<JmriVariable> listJmriVariable) {
         // The out list is created before any check, so callers get an empty list rather than null
         // when the method returns false.
         listJmriVariable = new List<JmriVariable>();

         try {
            if (!File.Exists(filePath)) {
               return false;
            }

            foreach (string line in File.ReadAllLines(filePath, Encoding.Unicode)) {
               if (line.Length > 0 && line[0] != '#') // If the line is not a comment
               {
                  // Example: "1;Address;1;127;3" gives number 1, label "Address", minimum 1,
                  // maximum 127 and default 3, and SetBitUsed is not called.
                  string[] arrCVLine = line.Replace("\t", "").Split(new string[] { ";" }, StringSplitOptions.None);
                  if (arrCVLine.Length >= 2) {
                     int intValue;
                     if (arrCVLine.Length > 1 && int.TryParse(arrCVLine[0], out intValue)) {
                        JmriVariable jmriVar = new JmriVariable(intValue);
                        jmriVar.Label = arrCVLine[1];
                        if (arrCVLine.Length > 2 && int.TryParse(arrCVLine[2], out intValue)) {
                           jmriVar.MinimumValue = intValue;
                        } else {
                           // -1 marks a missing or non-numeric field; the maximum and default
                           // follow the same rule.
                           jmriVar.MinimumValue = -1;
                        }

                        if (arrCVLine.Length > 3 && int.TryParse(arrCVLine[3], out intValue)) {
                           jmriVar.MaximumValue = intValue;
                        } else {
                           jmriVar.MaximumValue = -1;
                        }

                        if (arrCVLine.Length > 4 && int.TryParse(arrCVLine[4], out intValue)) {
                           jmriVar.DefaultValue = intValue;
                        } else {
                           jmriVar.DefaultValue = -1;
                        }

                        if (arrCVLine.Length > 5 && int.TryParse(arrCVLine[5], out intValue)) {
                           jmriVar.SetBitUsed(intValue);
                        }

                        listJmriVariable.Add(jmriVar);
                     }
                  }
               }
            }

            // True even when no line produced a variable.
            return true;
         } catch (Exception) {
            // Any exception returns false, but variables added before the failure stay in the
            // list.
            return false;
         }
      }
   }
}
