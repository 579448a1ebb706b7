using System;
using System.Linq;
using Ixritro;
using Xunit;

namespace Ixritro.Tests
{
    public class ConverterTests
    {
        /// <summary>Calls the one conversion method of the converter class with that name.</summary>
        static string Convert(string converter, string input)
        {
            var type = typeof(MainPage).Assembly.GetType("Ixritro." + converter);
            var method = type.GetMethods().Single(m => m.DeclaringType == type);
            return (string)method.Invoke(Activator.CreateInstance(type), new object[] { input });
        }

        [Theory]
        // Several tokens, one of them negative by the sign rule; zero gives "0".
        [InlineData("DEC_BIN", "5 0 -7", "101  0  -111")]
        [InlineData("DEC_OCT", "64 -9 0", "100  -11  0")]
        [InlineData("DEC_HEX", "255 -26 0", "FF -1A 0")]
        [InlineData("BIN_DEC", "110\t-101", "6 -5")]
        [InlineData("BIN_HEX", "11111 -1010", "1F -A")]
        [InlineData("BIN_OCT", "1010 -111", "12 -7")]
        [InlineData("HEX_DEC", "FF -1a 10", "255 -26 16")]
        [InlineData("HEX_BIN", "1F -A 0", "11111 -1010 0")]
        [InlineData("HEX_OCT", "FF -F 8", "377 -17 10")]
        [InlineData("OCT_DEC", "17 -10", "15 -8")]
        [InlineData("OCT_BIN", "17 -5", "1111 -101")]
        [InlineData("OCT_HEX", "377 -17 0", "FF -F 0")]
        // Text: codes to characters and back, with codes above FFFF shown as a box.
        [InlineData("DEC_TXT", "72  105 70000", "Hi□")]
        [InlineData("BIN_TXT", "1001000 1101001 10000000000000000", "Hi□")]
        [InlineData("HEX_TXT", "48\n69 10000", "Hi□")]
        [InlineData("OCT_TXT", "110 151 200000", "Hi□")]
        [InlineData("TXT_DEC", "Hi", "72 105")]
        [InlineData("TXT_BIN", "Hi", "1001000 1101001")]
        [InlineData("TXT_HEX", "Hi", "48 69")]
        [InlineData("TXT_OCT", "Hi", "110 151")]
        // Negatives have no character.
        [InlineData("DEC_TXT", "65 -66", "#fFn")]
        [InlineData("BIN_TXT", "-1000001", "#fFn")]
        [InlineData("HEX_TXT", "-41", "#fFn")]
        [InlineData("OCT_TXT", "-101", "#fFn")]
        // A token that is not of the input format; HEX_BIN has its own code for it.
        [InlineData("DEC_BIN", "12 1x", "#fFp")]
        [InlineData("BIN_DEC", "1-0", "#fFp")]
        [InlineData("HEX_DEC", "FF G1", "#fFp")]
        [InlineData("HEX_BIN", "-G", "#fFnh")]
        [InlineData("OCT_DEC", "8", "#fFp")]
        // Null or blank input.
        [InlineData("DEC_BIN", " \t\r\n ", "#fFe")]
        [InlineData("BIN_DEC", null, "#fFe")]
        [InlineData("HEX_DEC", "", "#fFe")]
        [InlineData("OCT_DEC", "  ", "#fFe")]
        [InlineData("TXT_DEC", "\n", "#fFe")]
        public void Converts(string converter, string input, string expected)
        {
            Assert.Equal(expected, Convert(converter, input));
        }
    }
}
