/*
 * Decodes whitespace-separated octal numbers into characters, treating each value as one UTF-16
 * code unit and concatenating the results. Input is normalized like in the other converters, and
 * each token is reversed and summed in a BigInteger as 8^i-weighted digits. Null or blank input
 * returns "#fFe". A token that is a minus sign followed by an octal digit returns "#fFn", and any
 * other token that is not octal returns "#fFp".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class OCT_TXT
    {
        public string OT(string val)
        {
            if (val != null)
            {
                string cleanString = System.Text.RegularExpressions.Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = System.Text.RegularExpressions.Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();

                if (cleanString != "")
                {
                    string[] splitStr = cleanString.Split(' ');
                    List<string> resultBuilder = new List<string>();
                    foreach (string str in splitStr)
                    {
                        string mystr = str;
                        char digit;
                        // Negative values have no character, so a well-formed negative token ends
                        // the whole call rather than being skipped.
                        if (mystr.LastIndexOf("-") == 0 && mystr.Length > 1)
                        {
                            digit = mystr[mystr.LastIndexOf("-") + 1];
                            if (System.Text.RegularExpressions.Regex.IsMatch(digit.ToString(), "^[0-7]+$") && mystr.Contains("-"))
                            {
                                return "#fFn";
                            }
                        }
                        mystr = new string(mystr.Reverse().ToArray());
                        if (System.Text.RegularExpressions.Regex.IsMatch(mystr, "^[0-7]+$"))
                        {

                            BigInteger buffer = 0;
                            for (int i = 0; i < mystr.Length; i++)
                            {
                                digit = mystr[i];
                                BigInteger subBuffer = BigInteger.Multiply(BigInteger.Parse(digit.ToString()), BigInteger.Pow(8, i));
                                buffer = BigInteger.Add(buffer, subBuffer);
                            }

                            // Values up to char.MaxValue (65535) become one character each: "110"
                            // is 72 ('H') and "151" is 105 ('i'), giving "Hi". Larger values, such
                            // as "200000" (65536), are shown as "□".
                            if (buffer <= char.MaxValue)
                            {
                                char ch = (char)(ushort)buffer;
                                resultBuilder.Add(ch.ToString());
                            }
                            else 
                            {
                                resultBuilder.Add("□");
                            }
                        }
                        else
                        {
                            return "#fFp";
                        }
                    }
                    // Characters join with no separator.
                    return String.Join("", resultBuilder);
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
