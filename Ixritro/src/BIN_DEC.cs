/*
 * Converts whitespace-separated binary numbers to decimal and keeps one leading minus sign per
 * number. Tabs and line breaks become spaces, runs of spaces collapse to one, and the ends are
 * trimmed before the input is split on single spaces. Each token is checked, reversed and summed
 * as powers of two in a BigInteger, so its length has no fixed limit. Results are joined with
 * single spaces. Null or blank input returns "#fFe", and any token that is not binary after sign
 * removal makes the whole call return "#fFp".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    public class BIN_DEC
    {
        public string BD(string val)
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
                        // A dash counts as a sign only when it is the only dash, sits at index 0
                        // and is followed by 0 or 1. "-101" becomes "101" with isNeg set, while
                        // "--1" or "1-0" keep their dashes and then fail the binary check.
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

                     
                        // Reversing puts the least significant bit at index 0, so index i carries
                        // weight 2^i: "110" becomes "011", which gives 1*2 + 1*4 = 6.
                        mystr = new string(mystr.Reverse().ToArray());
                      

                        if (Regex.IsMatch(mystr, @"^[01]+$"))
                        {
                            BigInteger sum = 0;
                            for (int i = (mystr.Length - 1); i > -1; i--)
                            {
                                string temp_str = mystr[i].ToString();
                                BigInteger temp = 0;
                                if (temp_str == "1")
                                {
                                    temp = temp + BigInteger.Parse(temp_str) * BigInteger.Pow(2, i);
                                }
                                sum = sum + temp;
                            }

                            if (isNeg)
                            {
                                // Each prefix is a separate list item, and the final Trim removes
                                // only the outer spaces, so "-0" yields "-0".
                                returnList.Add(" -");
                                returnList.Add(sum.ToString());
                            }
                            else
                            {
                                returnList.Add(" ");
                                returnList.Add(sum.ToString());
                            }

                        }
                        else
                        {
                            return "#fFp";
                        }

                    }
                    return string.Join("", returnList).Trim();
                }
                else {
                    return "#fFe";
                }
            }
            else {
                return "#fFe";
            }
        }
    }
}
