/*
 * Converts whitespace-separated octal numbers to decimal, keeping a leading minus sign per token.
 * Input is normalized the same way as in the other converters. Each token is reversed so that
 * index i holds the digit worth 8^i, and the digits are summed in a BigInteger, so a long token
 * does not overflow. Null or blank input returns "#fFe", and any token that is not plain octal
 * after sign removal returns "#fFp" for the whole call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class OCT_DEC
    {
        public string OD(string val)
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
                        bool isNeg = false;
                        // The sign is stripped before the digits are reversed; a hyphen that was
                        // not stripped would land in the reversed token and fail the octal check.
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

                        mystr = new string(mystr.Reverse().ToArray());
                        if (System.Text.RegularExpressions.Regex.IsMatch(mystr, "^[0-7]+$"))
                        {
                            BigInteger buffer = 0;
                            for(int i = 0; i < mystr.Length; i++)
                            {
                                // Positional sum: "17" reverses to "71", giving 7·8^0 + 1·8^1 =
                                // 15, so "-17" becomes "-15".
                                BigInteger subBuffer = BigInteger.Multiply(BigInteger.Parse(mystr[i].ToString()), BigInteger.Pow(8, i));
                                buffer = BigInteger.Add(buffer, subBuffer);
                            }
                            // A negative zero is kept as written, so "-0" yields "-0".
                            if (isNeg)
                            {
                                resultBuilder.Add(" -");
                                resultBuilder.Add(buffer.ToString());
                            }
                            else
                            {
                                resultBuilder.Add(" ");
                                resultBuilder.Add(buffer.ToString());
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
