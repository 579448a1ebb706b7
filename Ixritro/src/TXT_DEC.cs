using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ixritro
{
    /// <summary>
    /// Writes the decimal UTF-16 code of every character, space separated, e.g. "Hi" becomes "72
    /// 105".
    /// </summary>
    public class TXT_DEC
    {
        public string TD(string val)
        {
            if (val != null)
            {
                string valIrr = System.Text.RegularExpressions.Regex.Replace(val, @"\t|\n|\r", " ");
                valIrr = System.Text.RegularExpressions.Regex.Replace(valIrr, " {2,}", " ");
                valIrr = valIrr.Trim();

                if (valIrr != "")
                {
                    List<string> resultBuilder = new List<string>();
                    string numSum = "";
                    foreach (char chr in valIrr)
                    {
                        // A char converts implicitly to its code unit, so surrogate pairs give two
                        // numbers.
                        int num = chr;
                        numSum += ' ' + num.ToString();
                    }
                    resultBuilder.Add(numSum);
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
