/*
 * Turns whitespace-separated binary numbers into text by reading each number as one UTF-16 code
 * unit and joining the characters with no separator. Cleaning and splitting follow BIN_DEC. Null
 * or blank input returns "#fFe", a token that begins with a dash followed by 0 or 1 returns
 * "#fFn", and any other token that is not pure binary returns "#fFp". Each of these ends the whole
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class BIN_TXT
    {
        public string BT(string val)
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
                        // A signed binary token rejects the entire input rather than being
                        // skipped; a dash before any other character falls through and fails the
                        // binary check.
                        if ((mystr.LastIndexOf("-")) == 0 && mystr.Length > 1)
                        {
                            char check_char = mystr[mystr.LastIndexOf("-") + 1];
                            if (Regex.IsMatch(check_char.ToString(), @"^[01]+$"))
                            {
                                return "#fFn";
                            }

                        }

                        if (Regex.IsMatch(mystr, @"^[01]+$"))
                        {
                            List<BigInteger> tempList = new List<BigInteger>();
                            // After reversing, the digit at index i has weight 2^i: "1000001" has
                            // its ones at indexes 0 and 6 either way, which gives 1 + 64 = 65.
                            mystr = new string(mystr.Reverse().ToArray());

                            BigInteger sum = 0;
                            for (int i = 0; i < mystr.Length; i++)
                            {
                                char n = mystr[i];
                                BigInteger temp = BigInteger.Parse(n.ToString()) * BigInteger.Pow(2, i);
                                sum = sum + temp;
                            }
                            tempList.Add(sum);
                            string txtStr = "";
                            foreach (BigInteger temp in tempList)
                            {
                                // Values up to 65535 fit in a char and are cast directly, so 65
                                // becomes 'A'; anything larger is shown as a box character.
                                if (temp <= ushort.MaxValue)
                                {
                                    char ch = (char)temp;
                                    txtStr = txtStr + ch.ToString();
                                }
                                else
                                {
                                    txtStr = txtStr + "□";
                                }
                            }
                            txtStr = new string(txtStr.Reverse().ToArray());
                            returnList.Add(txtStr);
                        }
                        else
                        {
                            return "#fFp";
                        }
                    }
                    // No spaces are inserted, so the characters join directly.
                    return string.Join("", returnList);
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
