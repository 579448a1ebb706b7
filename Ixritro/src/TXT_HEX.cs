/*
 * Encodes text as space-separated uppercase hexadecimal UTF-16 codes, one group per character with
 * no zero padding. Input passes through the same whitespace normalization as in the other
 * converters, so whitespace inside the text is encoded as a single space (20). Each code is split
 * into base-16 digits by repeated division, the digits are appended least significant first, and
 * then the group is reversed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class TXT_HEX
    {
        public string TH(string val)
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
                        BigInteger num = chr;
                        // The seed space moves to the end when the group is reversed and separates
                        // the groups; a code of zero never enters the loop and contributes only
                        // this space.
                        string hexBuilder = " ";

                        while (num > 0)
                        {
                            BigInteger remainder = num % 16;
                            num /= 16;
                            switch (remainder.ToString())
                            {
                                case "10":
                                    hexBuilder += "A";
                                    break;
                                case "11":
                                    hexBuilder += "B";
                                    break;
                                case "12":
                                    hexBuilder += "C";
                                    break;
                                case "13":
                                    hexBuilder += "D";
                                    break;
                                case "14":
                                    hexBuilder += "E";
                                    break;
                                case "15":
                                    hexBuilder += "F";
                                    break;
                                default:
                                    hexBuilder += remainder.ToString();
                                    break;
                            }
                        }
                        // Reversal turns the least-significant-first digits into reading order:
                        // 'H' (72) builds " 84" and becomes "48 ", so "Hi" ends as "48 69".
                        hexBuilder = new string(hexBuilder.Reverse().ToArray());
                        numSum += hexBuilder;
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
