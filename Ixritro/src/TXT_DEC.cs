/*
 * Encodes text as space-separated decimal UTF-16 codes, one per character, after the shared
 * normalization turns tabs and newlines into spaces, collapses runs of spaces and trims the ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class TXT_DEC
    {
        public string TD(string val)
        {
            if (val != null)
            {
                string cleanString = System.Text.RegularExpressions.Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = System.Text.RegularExpressions.Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();

                if (cleanString != "")
                {
                    List<string> resultBuilder = new List<string>();
                    string numSum = "";
                    foreach (char chr in cleanString)
                    {
                        int num = chr;
                        // Each code is prefixed with a space, and the leading space is trimmed at
                        // the end, so "Hi" yields "72 105".
                        numSum += ' ' + num.ToString();
                    }
                    resultBuilder.Add(numSum);
                    return String.Join("", resultBuilder).Trim();
                }
                else
                {
                    return "#fFe";
                }
            }
            else
            {
                return "#fFe";
            }
        }
    }
}
