using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Ixritro
{
    /// <summary>
    /// Converts whitespace-separated hexadecimal tokens to binary, four bits per hex digit,
    /// keeping a leading minus sign. Returns "#fFe" for null or blank input and "#fFnh", the code
    /// MainPage checks for this converter, if any token is not hex.
    /// </summary>
    public class HEX_BIN
    {
        public string HB(string val)
        {
            if (val != null)
            {
                string cleanString = Regex.Replace(val, @"\t|\n|\r", " ");
                cleanString = Regex.Replace(cleanString, " {2,}", " ");
                cleanString = cleanString.Trim();
                if (cleanString != "")
                {
                    string[] splitStr = cleanString.Split(' ');
                    List<string> resultBuilder = new List<string>();
                    foreach (string str in splitStr)
                    {
                        string mystr = str;
                        bool isNeg = false;
                        if (mystr.LastIndexOf("-") == 0 && mystr.Length > 1 && Regex.IsMatch(mystr[1].ToString(), "^[0-9A-Fa-f]$"))
                        {
                            mystr = mystr.Substring(1);
                            isNeg = true;
                        }
                        if (Regex.IsMatch(mystr, "^[0-9A-Fa-f]+$"))
                        {
                            string bits = "";
                            foreach (char hbChr in mystr)
                            {
                                bits += Convert.ToString(Convert.ToInt32(hbChr.ToString(), 16), 2).PadLeft(4, '0');
                            }
                            // Strip leading zeros but keep at least one digit, so "0" gives "0"
                            // and "1F" gives "11111".
                            while (bits[0] == '0' && bits.Length > 1)
                            {
                                bits = bits.Remove(0, 1);
                            }
                            resultBuilder.Add(isNeg ? " -" : " ");
                            resultBuilder.Add(bits);
                        }
                        else
                        {
                            return "#fFnh";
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
