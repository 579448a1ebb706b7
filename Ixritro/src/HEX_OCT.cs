/*
 * Splits the input on whitespace, with tabs and line breaks read as spaces, and turns each hex
 * token into octal digits through an unsigned BigInteger, keeping a '-' mark. The results are
 * joined with single spaces, so "1F\n\t-A" gives "37 -12". The first token that is not hex ends
 * the call with its error code, and tokens already converted are dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    /// <summary>
    /// Converts whitespace-separated hexadecimal tokens to octal through a BigInteger value and
    /// repeated division by 8. Error codes match HEX_DEC.
    /// </summary>
    public class HEX_OCT
    {
        public string HO(string val)
        {
            if (val != null)
            {
                string cleanString = Regex.Replace(val, @"\t|\n|\r", " ");
                // Collapsing runs keeps Split from yielding empty tokens, which would fail the hex
                // test.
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
                        // Only one '-', at the start and before a hex digit, marks a negative;
                        // "--5" or a lone "-" fails the hex test below.
                        if (mystr.LastIndexOf("-") == 0 && mystr.Length > 1 && Regex.IsMatch(mystr[1].ToString(), "^[0-9A-Fa-f]$"))
                        {
                            mystr = mystr.Substring(1);
                            isNeg = true;
                        }
                        if (Regex.IsMatch(mystr, "^[0-9A-Fa-f]+$"))
                        {
                            // Here "F" is read as "0F", giving 15 rather than -1.
                            BigInteger buffer = BigInteger.Parse("0" + mystr, NumberStyles.AllowHexSpecifier);
                            // Remainders are prepended, and the loop runs once for zero so that 0
                            // gives "0".
                            string octBuilder = "";
                            do
                            {
                                // For 31: 31 % 8 = 7 and 31 / 8 = 3, then 3 % 8 = 3, giving "37".
                                octBuilder = octBuilder.Insert(0, (buffer % 8).ToString());
                                buffer /= 8;
                            } while (buffer > 0);
                            resultBuilder.Add(isNeg ? " -" : " ");
                            resultBuilder.Add(octBuilder);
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
