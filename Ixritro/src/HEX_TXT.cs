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
                string valIrr = Regex.Replace(val, @"\t|\n|\r", " ");
                valIrr = Regex.Replace(valIrr, " {2,}", " ");
                valIrr = valIrr.Trim();
                if (valIrr != "")
                {
                    string[] vtArray = valIrr.Split(' ');
                    List<string> resultBuilder = new List<string>();
                    foreach (string vtS in vtArray)
                    {
                        // A leading '-' followed by a hex digit returns "#fFn" right away, as in
                        // OCT_TXT.
                        if (vtS.LastIndexOf("-") == 0 && vtS.Length > 1 && Regex.IsMatch(vtS[1].ToString(), "^[0-9A-Fa-f]$"))
                        {
                            return "#fFn";
                        }
                        if (Regex.IsMatch(vtS, "^[0-9A-Fa-f]+$"))
                        {
                            BigInteger buffer = BigInteger.Parse("0" + vtS, NumberStyles.AllowHexSpecifier);
                            // Values above FFFF cannot fit in a single char, so they become '□'.
                            if (buffer <= char.MaxValue)
                            {
                                resultBuilder.Add(((char)(ushort)buffer).ToString());
                            }
                            else
                            {
                                resultBuilder.Add('□'.ToString());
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
