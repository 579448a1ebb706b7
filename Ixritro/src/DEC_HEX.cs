/*
 * Converts whitespace-separated decimal integers to uppercase hexadecimal with BigInteger
 * arithmetic. Input is cleaned and split like the other converters, and a single leading minus
 * sign is carried over to the result. The value without its sign is divided by 16 repeatedly, and
 * each remainder is mapped to one digit and prepended. Results are joined with one space each.
 * Null or blank input returns "#fFe", and a token BigInteger cannot parse makes the whole call
 * return "#fFp".
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class DEC_HEX
    {

        public string DH(string val)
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
                        // Sign handling matches DEC_BIN: a first-position '-' followed by a digit
                        // sets isNeg, and every dash is removed.
                        if ((mystr.LastIndexOf("-")) == 0 && mystr.Length > 1)
                        {
                            // Parses only the one character after the dash, so "-7" and "-12" are
                            // treated as signed while "-x" keeps its dash and then fails the full
                            // parse.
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
                        // Besides digits, BigInteger.TryParse with its default style also accepts
                        // a leading plus sign, so "+10" converts the same as "10".
                        if (BigInteger.TryParse(mystr, out num))
                        {
                            // Starts empty, unlike DEC_BIN and DEC_OCT; the loop runs at least once,
                            // so 0 yields "0".
                            string retVal = "";
                            // Example: 255 gives remainder 15 ("F") with 15 left, then 15 again,
                            // so retVal becomes "FF"; 4096 gives "1000".
                            do
                            {
                                BigInteger remainder = num % 16;
                                num /= 16;
                                // For a non-negative num the remainder is 0 to 15; its decimal
                                // text selects A to F for 10 to 15 and is used as it is for 0 to
                                // 9.
                                switch (remainder.ToString())
                                {
                                    case "10":
                                        retVal = retVal.Insert(0, "A");
                                        break;
                                    case "11":
                                        retVal = retVal.Insert(0, "B");
                                        break;
                                    case "12":
                                        retVal = retVal.Insert(0, "C");
                                        break;
                                    case "13":
                                        retVal = retVal.Insert(0, "D");
                                        break;
                                    case "14":
                                        retVal = retVal.Insert(0, "E");
                                        break;
                                    case "15":
                                        retVal = retVal.Insert(0, "F");
                                        break;
                                    default:
                                        retVal = retVal.Insert(0, remainder.ToString());
                                        break;
                                }
                            } while (num != 0);
                            // Unlike DEC_BIN and DEC_OCT, the digits carry no trailing space, so
                            // "-255 16" comes out as "-FF 10" with single spaces.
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
