/*
 * Turns whitespace-separated decimal code values into text, one UTF-16 char per token, joined
 * without separators. Null or blank input returns "#fFe", a token that starts with a dash and a
 * digit returns "#fFn", and any token BigInteger cannot parse returns "#fFp"; each of these ends
 * the whole call. Values above 65535 become a box character.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class DEC_TXT
    {

        public string DT(string val)
        {
            if (val != null)
            {
                string cleanString = Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();
                if (cleanString != "")
                {
                    string[] splitStr = cleanString.Split(' ');
                    List<char> returnList = new List<char>();
                    
                    foreach (string str in splitStr)
                    {
                        string mystr = str;
                        BigInteger num;
                        // Only a single dash at index 0 followed by a digit is treated as a sign;
                        // "-a" falls through and fails the parse instead.
                        if ((mystr.LastIndexOf("-")) == 0 && mystr.Length > 1)
                        {
                            bool check_char = long.TryParse(mystr[mystr.LastIndexOf("-") + 1].ToString(), out _);
                            if (check_char)
                            {   
                                if(cleanString.Contains("-"))
                                    return "#fFn";
                            }
                        }

                        // A leading plus sign passes the default parse, so "+72" is read as 72.
                        if (BigInteger.TryParse(mystr, out num))
                        {
                            // Example: "72 105" becomes 'H' and 'i', which gives "Hi"; 70000 is
                            // above 65535 and adds a box instead.
                            if (num <= ushort.MaxValue)
                            {
                                char ch = (char)num;
                                returnList.Add(ch);
                            }
                            else
                            {
                                returnList.Add('□');
                            }
                        }
                        else
                        {
                            return "#fFp";
                        }
                    }
                    // string.Join over chars concatenates them.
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
