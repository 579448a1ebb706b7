/*
 * Encodes text as binary, one space-separated group per UTF-16 character. The text is normalized
 * first, so tabs, newlines and repeated spaces reach the encoder as single spaces, and leading or
 * trailing whitespace is dropped. Each code is split into bits by repeated division by 2 and then
 * left-padded with zeros.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class TXT_BIN
    {
        public string TB(string val)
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
                        string perChar = " ";
                        BigInteger num = chr;

                        while (num > 0)
                        {
                            BigInteger remainder = num % 2;
                            num /= 2;
                            perChar += remainder.ToString();
                        }

                        perChar = new string(perChar.Reverse().ToArray());

                        // The length checked here includes the trailing space, so each group holds
                        // a bit count one short of a multiple of four: 'A' (65) stays "1000001 ",
                        // and 200 is padded to "00011001000 ".
                        while (perChar.Length % 4 != 0)
                        {
                            perChar = perChar.Insert(0, "0");
                        }
                        numSum += perChar;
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
