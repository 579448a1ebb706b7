/*
 * Converts whitespace-separated decimal integers to binary using BigInteger, so values of any
 * length are accepted. After the same cleaning and splitting as the other converters, each token
 * may carry one leading minus sign. The value without its sign is divided by 2 repeatedly, and
 * each remainder is prepended. Null or blank input returns "#fFe", and any token BigInteger cannot
 * parse returns "#fFp" for the whole call.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class DEC_BIN
    {

        public string DB(string val)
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
                        if ((mystr.LastIndexOf("-")) == 0 && mystr.Length > 1)
                        {
                            // Only the character after the dash is tested; if it parses as a
                            // digit, the dash is stripped and isNeg is set, so the full parse
                            // below reads the value without its sign.
                            bool check_char = BigInteger.TryParse(mystr[mystr.LastIndexOf("-")+1].ToString(), out num);
                            if (check_char)
                            {
                                while (mystr.Contains("-"))
                                {
                                    mystr = mystr.Replace("-", string.Empty);
                                }
                                isNeg = true;
                            }
                        }
                        if (BigInteger.TryParse(mystr, out num))
                        {
                            // Starts with a trailing space, so each result ends in a space. The loop
                            // runs at least once, so 0 gives "0".
                            string retVal = " ";
                            // Example: 6 gives the remainders 0, 1 and 1, which are prepended in
                            // turn to form "110 ".
                            do
                            {
                                BigInteger remainder = num % 2;
                                num /= 2;
                                retVal = retVal.Insert(0, remainder.ToString());
                            } while (num != 0);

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
                    // Each result ends with a space and gets its own prefix item, so results
                    // inside the string are two spaces apart and only the outer spaces are
                    // trimmed: "6 5" gives "110  101".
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
