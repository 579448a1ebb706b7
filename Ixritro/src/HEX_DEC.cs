using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    /// <summary>
    /// Converts whitespace-separated hexadecimal tokens, in either case, to decimal with
    /// BigInteger. Returns "#fFe" for null or blank input and "#fFp" if any token is not hex.
    /// </summary>
    public class HEX_DEC
    {
        public string HD(string val)
        {
            if (val != null)
            {
                string cleanString = Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();
                if (cleanString != "")
                {
                    string[] splitStr = cleanString.Split(' ');
                    List<string> resultBuilder = new List<string>();
                    foreach (string str in splitStr)
                    {
                        string mystr = str;
                        bool isNeg = false;
                        // Same negative rule as the other converters: a single leading '-'
                        // followed by a hex digit.
                        if (mystr.LastIndexOf("-") == 0 && mystr.Length > 1 && Regex.IsMatch(mystr[1].ToString(), "^[0-9A-Fa-f]$"))
                        {
                            mystr = mystr.Substring(1);
                            isNeg = true;
                        }
                        if (Regex.IsMatch(mystr, "^[0-9A-Fa-f]+$"))
                        {
                            // The leading "0" keeps a first digit of 8 to F from being read as a
                            // two's complement sign.
                            BigInteger buffer = BigInteger.Parse("0" + mystr, NumberStyles.AllowHexSpecifier);
                            resultBuilder.Add(isNeg ? " -" : " ");
                            resultBuilder.Add(buffer.ToString());
                        }
                        else
                        {
                            return "#fFp";
                        }
                    }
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
