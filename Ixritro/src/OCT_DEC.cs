using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    /// <summary>
    /// Converts whitespace-separated octal tokens to decimal with BigInteger, so length is not
    /// limited by a fixed integer width.
    /// </summary>
    public class OCT_DEC
    {
        public string OD(string val)
        {
            if (val != null)
            {
                string valIrr = System.Text.RegularExpressions.Regex.Replace(val, @"\t|\n|\r", " ");
                valIrr = System.Text.RegularExpressions.Regex.Replace(valIrr, " {2,}", " ");
                valIrr = valIrr.Trim();
                if (valIrr != "")
                {
                    string[] vtArray = valIrr.Split(' ');
                    List<string> resultBuilder = new List<string>();
                    foreach (string vt in vtArray)
                    {
                        string vtS = vt;
                        bool isNeg = false;
                        // Same negative rule as the binary converter: a single leading '-'
                        // followed by an octal digit.
                        if (vtS.LastIndexOf("-") == 0 && vtS.Length > 1)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(vtS[vtS.LastIndexOf("-") + 1].ToString(), "^[0-7]+$"))
                            {
                                while (vtS.Contains("-"))
                                {
                                    vtS = vtS.Replace("-", string.Empty);
                                }
                                isNeg = true;
                            }
                        }

                        // Reversing puts the least significant digit at index 0, so its weight is
                        // 8 to the power of its index.
                        vtS = new string(vtS.Reverse().ToArray());
                        if (System.Text.RegularExpressions.Regex.IsMatch(vtS, "^[0-7]+$"))
                        {
                            BigInteger buffer = 0;
                            for(int i = 0; i < vtS.Length; i++)
                            {
                                // Worked example: "17" reversed is "71", giving 7*8^0 + 1*8^1 =
                                // 15.
                                BigInteger subBuffer = BigInteger.Multiply(BigInteger.Parse(vtS[i].ToString()), BigInteger.Pow(8, i));
                                buffer = BigInteger.Add(buffer, subBuffer);
                            }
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
                            // One invalid token rejects the whole input with "#fFp".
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
