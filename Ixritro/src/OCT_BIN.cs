/*
 * Converts whitespace-separated octal numbers into binary strings, one output group per input
 * token. The input is normalized first: tabs, newlines and carriage returns become spaces, runs of
 * spaces collapse to one, and the ends are trimmed. Each token is then checked for a leading minus
 * sign, validated as octal, expanded digit by digit through the three-bit table, and stripped of
 * leading zeros. Null or blank input returns "#fFe", and the first token that is not octal returns
 * "#fFp" for the whole call, discarding the groups already built.
 */
using System;
using System.Collections.Generic;

namespace Ixritro
{
    public class OCT_BIN
    {
        /// <summary>
        /// Maps each octal digit to its exact three-bit group, so joining the groups in digit order
        /// gives the binary value with its leading zeros still present.
        /// </summary>
        private static readonly Dictionary<char, string> obDictionary = new Dictionary<char, string>()
        {
                { '0', "000" },
                { '1', "001" },
                { '2', "010" },
                { '3', "011" },
                { '4', "100" },
                { '5', "101" },
                { '6', "110" },
                { '7', "111" }

        };

        public string OB(string val)
        {
            if (val != null)
            {
                string cleanString = System.Text.RegularExpressions.Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = System.Text.RegularExpressions.Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();

                if (cleanString != "")
                {
                    // After the collapsing and trimming above, splitting on a single space yields
                    // no empty tokens.
                    string[] splitStr = cleanString.Split(' ');
                    List<string> resultBuilder = new List<string>();
                    foreach (string str in splitStr)
                    {
                        string mystr = str;
                        bool isNeg = false;
                        // A token counts as negative only when its one hyphen is at index 0 and
                        // something follows it; "--5" has its last hyphen at index 1 and later
                        // fails the octal check.
                        if (mystr.LastIndexOf("-") == 0 && mystr.Length > 1)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(mystr[mystr.LastIndexOf("-") + 1].ToString(), "^[0-7]+$"))
                            {
                                while (mystr.Contains("-"))
                                {
                                    mystr = mystr.Replace("-", string.Empty);
                                }
                                isNeg = true;
                            }
                        }

                        if (System.Text.RegularExpressions.Regex.IsMatch(mystr, "^[0-7]+$"))
                        {

                            string bits = "";

                            foreach (char obChr in mystr)
                            {
                                try
                                {
                                    bits += obDictionary[obChr];
                                }
                                catch (KeyNotFoundException)
                                {
                                    return "#fFp";
                                }
                            }
                            // Drop leading zeros but keep at least one digit: "0" expands to "000"
                            // and ends as "0", and "17" becomes "001111" and then "1111".
                            while (bits[0] == '0' && bits.Length > 1)
                            {
                                bits = bits.Remove(0, 1);
                            }

                            if (isNeg)
                            {
                                // Each group is preceded by a separator, so "17 -5" yields "1111
                                // -101" once the leading space is trimmed.
                                resultBuilder.Add(" -");
                                resultBuilder.Add(bits);
                            }
                            else
                            {
                                resultBuilder.Add(" ");
                                resultBuilder.Add(bits);
                            }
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
