/*
 * Converts whitespace-separated decimal integers to octal using BigInteger, dividing each value
 * without its sign by 8 and prepending the remainders. Cleaning, splitting and the single leading
 * minus sign work as in DEC_BIN. Null or blank input returns "#fFe", and one token BigInteger
 * cannot parse turns the whole result into "#fFp".
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class DEC_OCT
    {

        public string DO(string val)
        {
            if (val != null)
            {
                string cleanString = Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();
                if (cleanString != "")
                {
                    string[] splitStr = cleanString.Split(' ');
                    List<string> returnList = new List<string>();

                    foreach (string str in splitStr)
                    {
                        string mystr = str;
                        bool isNeg = false;
                        BigInteger num;
                        // Same sign rule as DEC_BIN: isNeg is set and all dashes are stripped
                        // when a digit follows the leading '-'.
                        if ((mystr.LastIndexOf("-")) == 0 && mystr.Length > 1)
                        {
                            bool check_char = BigInteger.TryParse(mystr[mystr.LastIndexOf("-") + 1].ToString(), out num);
                            if (check_char)
                            {
                                while (mystr.Contains("-"))
                                {
                                    mystr = mystr.Replace("-", string.Empty);
                                }
                                isNeg = true;
                            }
                        }
                        // The default integer style of BigInteger.TryParse allows a leading plus
                        // sign, so "+8" is read as 8, while a dash anywhere else makes the parse
                        // fail.
                        if (BigInteger.TryParse(mystr, out num))
                        {

                            // The trailing space separates results. The loop runs at least once,
                            // so 0 gives "0".
                            string retVal = " ";
                            // Example: 64 leaves the remainders 0, 0 and 1 with the quotients 8, 1
                            // and 0, so retVal grows to "100 "; 7 stops after one pass as "7 ".
                            do
                            {
                                BigInteger remainder = num % 8;
                                num /= 8;
                                retVal = retVal.Insert(0, remainder.ToString());
                            } while (num != 0);

                            // A "-0" token keeps its sign and gives "-0".
                            if (isNeg)
                            {
                                returnList.Add(" -");
                                returnList.Add(retVal);
                            }
                            else
                            {
                                returnList.Add(" ");
                                returnList.Add(retVal);
                            }
                        }
                        else
                        {
                            return "#fFp";
                        }
                    }
                    // Every retVal ends in a space and is preceded by a prefix item, so after Trim
                    // the results are two spaces apart: "64 -7" gives "100  -7".
                    return string.Join("", returnList).Trim();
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
