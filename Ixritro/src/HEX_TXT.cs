using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;

namespace Ixritro
{
    /// <summary>
    /// Converts each hexadecimal token to the character with that UTF-16 code and joins them with
    /// no separator; negatives are rejected with "#fFn".
    /// </summary>
    public class HEX_TXT
    {
        public string HT(string val)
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
                    foreach (string mystr in splitStr)
                    {
                        // A leading '-' followed by a hex digit returns "#fFn" right away, as in
                        // OCT_TXT.
                        if (mystr.LastIndexOf("-") == 0 && mystr.Length > 1 && Regex.IsMatch(mystr[1].ToString(), "^[0-9A-Fa-f]$"))
                        {
                            return "#fFn";
                        }
                        if (Regex.IsMatch(mystr, "^[0-9A-Fa-f]+$"))
                        {
                            BigInteger buffer = BigInteger.Parse("0" + mystr, NumberStyles.AllowHexSpecifier);
                            // Values above FFFF cannot fit in a single char, so they become '□'.
                            if (buffer <= char.MaxValue)
                            {
                                resultBuilder.Add(((char)(ushort)buffer).ToString());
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
