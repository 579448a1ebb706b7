/*
 * Converts whitespace-separated binary numbers to octal by splitting each one into 3-bit groups
 * and mapping every group through a fixed table. Input is cleaned and split as in BIN_DEC, and a
 * lone leading dash before a binary digit becomes a minus sign on the result. Null or blank input
 * returns "#fFe", and any token that is not pure 0s and 1s after the sign check makes the whole
 * call return "#fFp". Results are joined with single spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class BIN_OCT
    {
        /// <summary>
        /// All eight 3-bit patterns, written most significant bit first, each mapped to its octal
        /// digit.
        /// </summary>
        readonly static Dictionary<string, string> boDictionary =
            new Dictionary<string, string>()
        {
                {"000", "0"}, {"001", "1"}, {"010", "2"}, {"011", "3"},
                {"100", "4"}, {"101", "5"}, {"110", "6"}, {"111", "7"}
        };

        public string BO(string val)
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
                        if ((mystr.LastIndexOf("-")) == 0 && mystr.Length > 1)
                        {
                            string check_char = mystr[mystr.LastIndexOf("-") + 1].ToString();
                            if (Regex.IsMatch(check_char, @"^[01]+$"))
                            {
                                while (mystr.Contains("-"))
                                {
                                    mystr = mystr.Replace("-", string.Empty);
                                }
                                isNeg = true;
                            }
                        }

                        if (Regex.IsMatch(mystr, @"^[01]+$"))
                        {
                            // Zeros go on the left so that grouping starts from the least
                            // significant bit: "11111" becomes "011111" and is read as "011" and
                            // "111", so the result is "37".
                            while ((mystr.Length % 3) != 0)
                            {
                                mystr = mystr.Insert(0, "0");
                            }
                            List<string> tempList = new List<string>();
                            // The length is now a multiple of 3, so every Substring call takes
                            // exactly three characters.
                            for (int i = 0; i < mystr.Length; i = i + 3)
                            {
                                string slice = mystr.Substring(i, 3);
                                tempList.Add(slice);
                            }
                            
                            string octStr = "";
                            foreach (string tempStr in tempList)
                            {
                                try
                                {
                                    octStr = octStr + boDictionary[tempStr.Trim()];

                                }
                                catch (KeyNotFoundException)
                                {
                                    return "#fFp";
                                }
                            }
                            // Strips leading zero digits but stops at one character, so "000"
                            // gives "0" and "001000" gives "10".
                            while(octStr[0] == '0' && octStr.Length > 1)
                            {
                                octStr = octStr.Remove(0, 1);
                            }
                            // Each result is preceded by " " or " -", so after the final Trim the
                            // input "-110 11" gives "-6 3".
                            if (isNeg)
                            {
                                returnList.Add(" -");
                                returnList.Add(octStr);
                            }
                            else
                            {
                                returnList.Add(" ");
                                returnList.Add(octStr);
                            }
                        }
                        else
                        {
                            return "#fFp";
                        }
                    }
                    return string.Join("", returnList).Trim();

                }
                else {
                    return "#fFe";
                }
            }
            else {
                return "#fFe";
            }
        }
    }
}
