/*
 * Encodes text as space-separated octal UTF-16 codes, one group per character, after normalizing
 * whitespace like the other converters. Each code is split into base-8 digits by repeated division
 * and collected least significant first behind a seed space. The group is then reversed so the
 * digits read correctly and the space trails as a separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class TXT_OCT
    {
        public string TO(string val)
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
                        string octBuilder = " ";
                        BigInteger num = chr;

                        while (num > 0)
                        {
                            BigInteger remainder = num % 8;
                            num /= 8;
                            octBuilder += remainder.ToString();
                        }
                        // 'H' (72) builds " 011" and reverses to "110 ", the same text that the
                        // octal-to-text converter turns back into 'H'.
                        octBuilder = new string(octBuilder.Reverse().ToArray());
                        numSum += octBuilder;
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
