/*
 * Converts whitespace-separated binary numbers to uppercase hexadecimal by grouping the bits in
 * fours and looking each group up in a fixed table. Cleaning, splitting and sign detection follow
 * the same rules as BIN_DEC. Null or blank input returns "#fFe", and a token with any character
 * other than 0 or 1 after sign removal returns "#fFp" for the whole call. Each result is prefixed
 * with a space or " -", and the joined string is trimmed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class BIN_HEX
    {
        /// <summary>
        /// The keys are all sixteen 4-bit patterns, written most significant bit first, and each
        /// maps to one hex digit.
        /// </summary>
        readonly static Dictionary<string, string> bhDictionary =
        new Dictionary<string, string>()
    {
        {"0000", "0"}, {"0001", "1"}, {"0010", "2"}, {"0011", "3"},
        {"0100", "4"}, {"0101", "5"}, {"0110", "6"}, {"0111", "7"},
        {"1000", "8"}, {"1001", "9"}, {"1010", "A"}, {"1011", "B"},
        {"1100", "C"}, {"1101", "D"}, {"1110", "E"}, {"1111", "F"}
    };

        public string BH(string val)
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
                        // Only a single dash at index 0 followed by 0 or 1 marks the number as
                        // negative, and that dash is then removed.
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
                            // Leading zeros pad the length to a multiple of 4 so that the groups
                            // line up with the least significant end: "101101" becomes "00101101",
                            // splits into "0010" and "1101", and gives "2D".
                            while ((mystr.Length % 4) != 0)
                            {
                                mystr = mystr.Insert(0, "0");
                            }
                            List<string> tempList = new List<string>();
                            for (int i = 0; i < mystr.Length; i = i + 4)
                            {
                                string slice = mystr.Substring(i, 4);
                                tempList.Add(slice);
                            }
                            
                            string hexStr = "";
                            foreach (string tempStr in tempList)
                            {
                                try
                                {
                                    hexStr = hexStr + bhDictionary[tempStr.Trim()];

                                }
                                catch (KeyNotFoundException)
                                {
                                    return "#fFp";
                                }
                            }
                            // Removes zero digits left by padding or typed in the input but keeps
                            // at least one digit, so "0000" gives "0" and "00011111" gives "1F".
                            while (hexStr[0] == '0' && hexStr.Length > 1)
                            {
                                hexStr = hexStr.Remove(0, 1);
                            }
                            // A negative zero such as "-0" comes out as "-0".
                            if (isNeg)
                            {
                                returnList.Add(" -");
                                returnList.Add(hexStr);
                            }
                            else
                            {
                                returnList.Add(" ");
                                returnList.Add(hexStr);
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
