/*
 * Converts whitespace-separated octal numbers to uppercase hexadecimal, keeping a leading minus
 * sign per token. Each token goes through the same normalization, sign check and reversed-digit
 * BigInteger sum as the octal-to-decimal path. The value is then broken into base-16 digits by
 * repeated division. Null or blank input returns "#fFe", and the first token that is not octal
 * returns "#fFp" for the whole call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    public class OCT_HEX
    {
        public string OH(string val)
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
                        // Only a token whose single hyphen sits at index 0 and is followed by an
                        // octal digit is treated as negative; the hyphen is removed before the
                        // reversal below.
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
                                // The digit at reversed index i is worth 8^i, so "37" reverses to
                                // "73" and gives 7 + 3·8 = 31.
                                BigInteger subBuffer = BigInteger.Multiply(BigInteger.Parse(mystr[i].ToString()), BigInteger.Pow(8, i));
                                buffer = BigInteger.Add(buffer, subBuffer);
                            }

                            // Every digit is inserted at index 0, so this seed space ends up
                            // trailing the digits, where it separates one group from the next.
                            string hexBuilder = " ";
                            // The loop runs at least once, so a value of zero yields "0".
                            do
                            {
                                // Remainders come out least significant first, so inserting them
                                // at the front puts them in reading order: 31 gives remainder 15
                                // ("F") with 1 left, then remainder 1, producing "1F ".
                                BigInteger num = buffer % 16;
                                buffer /= 16;
                                // Remainders 10 to 15 map to uppercase letters, and 0 to 9 fall
                                // through to the default, which writes them as their decimal
                                // digit.
                                switch (num.ToString())
                                {
                                    case "10":
                                        hexBuilder = hexBuilder.Insert(0, "A");
                                        break;
                                    case "11":
                                        hexBuilder = hexBuilder.Insert(0, "B");
                                        break;
                                    case "12":
                                        hexBuilder = hexBuilder.Insert(0, "C");
                                        break;
                                    case "13":
                                        hexBuilder = hexBuilder.Insert(0, "D");
                                        break;
                                    case "14":
                                        hexBuilder = hexBuilder.Insert(0, "E");
                                        break;
                                    case "15":
                                        hexBuilder = hexBuilder.Insert(0, "F");
                                        break;
                                    default:
                                        hexBuilder = hexBuilder.Insert(0, num.ToString());
                                        break;
                                }
                            } while (buffer > 0);

                            if (isNeg)
                            {
                                // The minus sign is added as its own item directly before the
                                // group, so "37 -12" joins to "1F -A " and trims to "1F -A".
                                resultBuilder.Add("-");
                                resultBuilder.Add(hexBuilder);
                            }
                            else
                            {
                                resultBuilder.Add(hexBuilder);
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
