/*
 * Drives a number-base converter page. The user picks an input type and an output type from DEC,
 * BIN, HEX, OCT and TXT, types or pastes into inputEditor, and presses convert. The picker
 * handlers and the swap handler rebuild inpParamList and outParamList from orParamList, each time
 * removing the type chosen on the other side, so both sides never offer the same type.
 * convert_btn_Clicked reads the two button labels, creates the matching converter and inspects its
 * string result: marker strings lead to an error alert or an empty output, and anything else is
 * written to outputEditor through SetOutEdt. Clear, copy and paste work on the two editors and the
 * system clipboard, and toast messages confirm the result.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Ixritro
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Master list of all five types. The shown code only reads it, copying it into the other
        /// two lists whenever they are rebuilt.
        /// </summary>
        List<string> orParamList = new List<string> { "DEC","BIN","HEX","OCT","TXT"};
        /// <summary>
        /// Types offered by the input picker. The output picker and the swap handler rebuild it
        /// from orParamList, minus the type currently on the output button.
        /// </summary>
        List<string> inpParamList = new List<string> { "DEC", "BIN", "HEX", "OCT", "TXT" };
        /// <summary>
        /// Types offered by the output picker, rebuilt the same way but minus the current input
        /// type. Both lists start with all five entries, so before any choice either side may pick
        /// anything.
        /// </summary>
        List<string> outParamList = new List<string> { "DEC", "BIN", "HEX", "OCT", "TXT" };
        public MainPage()
        {
            // The label and keyboard setup below needs the XAML-created controls, so it must come
            // after InitializeComponent.
            InitializeComponent();
            clear_btn.Text = "\uE900";
            copy_btn.Text = "\uE901";
            paste_btn.Text = "\uE902";
            switch_btn.Text = "\uE903";
            convert_btn.Text = "\uE904";
            // Turns off auto-capitalization on the input editor, so letters typed for hex or text
            // input keep the case the user enters.
            inputEditor.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeNone);
            // SizeChanged fires on every layout change, not only the first, so the font sizes
            // below are reapplied each time the convert button is resized.
            this.convert_btn.SizeChanged += this.convert_btnSizeChanged;
        }
        /// <summary>
        /// Sets fixed font sizes on all five action buttons, with convert much larger than the
        /// rest. The values ignore the new size, so every call applies the same numbers again.
        /// </summary>
        void convert_btnSizeChanged(object sender, EventArgs args)
        {
            this.convert_btn.FontSize = 117;
            this.copy_btn.FontSize = 37;
            this.paste_btn.FontSize = 37;
            this.clear_btn.FontSize = 37;
            this.switch_btn.FontSize = 37;
        }
        /// <summary>
        /// Hands the editor text to the converters exactly as typed, untrimmed, so each converter
        /// does its own handling of spaces and empty input.
        /// </summary>
        private string GetInpEdt() { return inputEditor.Text; }
        /// <summary>
        /// Appends a newline and two lines holding a single space after the value. Even
        /// SetOutEdt("") leaves the text as newline, space, newline, space, newline, which trims to
        /// empty, so copy_btn_Clicked still reports nothing to copy.
        /// </summary>
        private void SetOutEdt(string val) { outputEditor.Text = val + "\n" + " \n" + " \n"; }
        //alert msgs
        async void dispAlert_MustDecimal()
        {
            // Clears the output before the alert, so a result from an earlier conversion is not
            // left beside the error. Because the method is async void, convert_btn_Clicked returns
            // without waiting for the alert to close.
            outputEditor.Text = "";
            await DisplayAlert("Error", "Input must contain only Decimal numbers", "Got it");
        }
        async void dispAlert_MustHex()
        {
            // Shown for hex input errors. With HEX_BIN it is triggered by the "#fFnh" result; the
            // other hex pairs trigger it with "#fFp".
            outputEditor.Text = "";
            await DisplayAlert("Error", "Input can be only Hexadecimal", "Got it");
        }
        async void dispAlert_MustBin()
        {
            // Shown for every binary-input pair when the converter returns "#fFp"; the output is
            // cleared first, as with the other alerts.
            outputEditor.Text = "";
            await DisplayAlert("Error", "Input can be only Binary", "Got it");
        }
        async void dispAlert_MustOct()
        {
            // Shown for every octal-input pair when the converter returns "#fFp".
            outputEditor.Text = "";
            await DisplayAlert("Error", "Input can be only Octal", "Got it");
        }
        async void dispAlert_MustNonNegative()
        {
            // Reached only from the DEC, BIN, HEX and OCT to TXT branches, when their converter
            // returns "#fFn".
            outputEditor.Text = "";
            await DisplayAlert("Error", "Input can't be negative", "Got it");
        }
        /*Button Clicked
         */
        private async void paste_btn_Clicked(object sender, EventArgs e)
        {
            // Appends the clipboard text to what is already in the input, separated by one space,
            // then trims both ends. For example, existing "101" and clipboard "11" give "101 11";
            // with an empty input, " 11" trims to "11".
            if (Clipboard.HasText)
            {
                var currVal = inputEditor.Text;
                var nextVal = await Clipboard.GetTextAsync();
                var resultVal = currVal + " " + nextVal;
                inputEditor.Text = resultVal.Trim();
                // DependencyService resolves the registered IToastMessage implementation, which
                // shows the short confirmation text.
                DependencyService.Get<IToastMessage>().DisplayMessage("Pasted");
            }
            else
                DependencyService.Get<IToastMessage>().DisplayMessage("Nothing to paste");
        }

        private void clear_btn_Clicked(object sender, EventArgs e)
        {
            // Clears both editors only; the type selections and the picker lists stay as they are.
            inputEditor.Text = "";
            outputEditor.Text = "";
        }

        private async void copy_btn_Clicked(object sender, EventArgs e)
        {
            // Tests the trimmed text, so output holding nothing but SetOutEdt's padding counts as
            // empty. The copied text is trimmed too, so the padding lines never reach the
            // clipboard.
            if(outputEditor.Text!=null && outputEditor.Text.Trim()!="")
            {
                await Clipboard.SetTextAsync(outputEditor.Text.Trim());
                DependencyService.Get<IToastMessage>().DisplayMessage("Copied to clipboard");
            }            
            else
                DependencyService.Get<IToastMessage>().DisplayMessage("Nothing to copy");
        }

        private void switch_btn_Clicked(object sender, EventArgs e)
        {
            // Swapping needs both sides chosen. The check compares the labels with "Input" and
            // "Output", which the picker handlers replace with a type name once a choice is made.
            if(input_btn.Text!="Input" && output_btn.Text!="Output")
            {
                // Both lists are refilled from the master before the swap, then each loses the
                // type now on the opposite button. Example: input DEC and output HEX become input
                // HEX and output DEC, with inpParamList lacking DEC and outParamList lacking HEX.
                inpParamList.Clear();
                outParamList.Clear();
                inpParamList.AddRange(orParamList);
                outParamList.AddRange(orParamList);
                // The editors are left untouched, so pressing convert afterwards runs the reverse
                // conversion on the same input text.
                string temp = input_btn.Text;
                input_btn.Text = output_btn.Text;
                output_btn.Text = temp;
                inpParamList.Remove(output_btn.Text);
                outParamList.Remove(input_btn.Text);
            }
            else
                DependencyService.Get<IToastMessage>().DisplayMessage("Choose convert types first");
        }
        private async void input_btn_Clicked(object sender, EventArgs e)
        {            
            // The sheet shows only inpParamList, so the type on the output button is not offered.
            // Cancel, or any result that is not one of the five names, matches no branch and
            // leaves everything unchanged.
            string action = await DisplayActionSheet("Input", "Cancel", null, inpParamList.ToArray());
            // Each branch labels the input button and rebuilds outParamList as every type except
            // the new input. Example: choosing BIN leaves DEC, HEX, OCT and TXT as the output
            // choices.
            if (action == "DEC")
            {
                input_btn.Text = "DEC";
                outParamList.Clear();
                outParamList.AddRange(orParamList);
                outParamList.Remove("DEC");
                
            }
            else if (action == "BIN")
            {
                input_btn.Text = "BIN";
                outParamList.Clear();
                outParamList.AddRange(orParamList);
                outParamList.Remove("BIN");
            }
            else if (action == "OCT")
            {
                input_btn.Text = "OCT";
                outParamList.Clear();
                outParamList.AddRange(orParamList);
                outParamList.Remove("OCT");
            }
            else if (action == "HEX")
            {
                input_btn.Text = "HEX";
                outParamList.Clear();
                outParamList.AddRange(orParamList);
                outParamList.Remove("HEX");
            }
            else if (action == "TXT")
            {
                input_btn.Text = "TXT";
                outParamList.Clear();
                outParamList.AddRange(orParamList);
                outParamList.Remove("TXT");
            }
        }

        private async void output_btn_Clicked(object sender, EventArgs e)
        {
            // Mirror of input_btn_Clicked. The chosen type labels the output button and is removed
            // from a fresh copy of the master list for the input picker; choosing HEX, for
            // example, leaves DEC, BIN, OCT and TXT for input.
            string action = await DisplayActionSheet("Output", "Cancel", null, outParamList.ToArray());
            if (action == "DEC")
            {
                output_btn.Text = "DEC";
                inpParamList.Clear();
                inpParamList.AddRange(orParamList);
                inpParamList.Remove("DEC");
            }
            else if (action == "BIN")
            {
                output_btn.Text = "BIN";
                inpParamList.Clear();
                inpParamList.AddRange(orParamList);
                inpParamList.Remove("BIN");
            }
            else if (action == "HEX")
            {
                output_btn.Text = "HEX";
                inpParamList.Clear();
                inpParamList.AddRange(orParamList);
                inpParamList.Remove("HEX");
            }
            else if (action == "OCT")
            {
                output_btn.Text = "OCT";
                inpParamList.Clear();
                inpParamList.AddRange(orParamList);
                inpParamList.Remove("OCT");
            }
            else if (action == "TXT")
            {
                output_btn.Text = "TXT";
                inpParamList.Clear();
                inpParamList.AddRange(orParamList);
                inpParamList.Remove("TXT");
            }
        }

        private void convert_btn_Clicked(object sender, EventArgs e)
        {
            // Dispatch depends only on the two button labels. If either label is still not one of
            // the five types, no branch matches and the press does nothing.
            string input_param = input_btn.Text;
            string output_param = output_btn.Text;

            if (input_param == "DEC")
            {
                // For each pair the first call only classifies the result: "#fFp" raises the
                // input-type alert and "#fFe" shows an empty output. Any other result falls to
                // default, which calls the converter a second time on the current text and
                // displays that result.
                if (output_param == "BIN")
                {
                    // Each press creates a fresh converter object, so nothing carries over between
                    // conversions.
                    DEC_BIN dec_bin = new DEC_BIN();
                    switch (dec_bin.DB(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustDecimal();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(dec_bin.DB(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "HEX")
                {
                    DEC_HEX dec_hex = new DEC_HEX();
                    switch (dec_hex.DH(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustDecimal();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(dec_hex.DH(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "OCT")
                {
                    DEC_OCT dec_oct = new DEC_OCT();
                    switch (dec_oct.DO(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustDecimal();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(dec_oct.DO(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "TXT")
                {
                    // Besides the markers the other decimal pairs check, the text target also maps
                    // "#fFn" to the non-negative alert.
                    DEC_TXT dec_txt = new DEC_TXT();
                    switch (dec_txt.DT(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustDecimal();
                                break;
                            }
                        case "#fFn":
                            {
                                dispAlert_MustNonNegative();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(dec_txt.DT(GetInpEdt()));
                                break;
                            }
                    }
                }
            }
            else if (input_param == "BIN")
            {
                // Binary input: every "#fFp" result from the four binary converters leads to the
                // binary-only alert.
                if (output_param == "DEC")
                {
                    BIN_DEC bin_dec = new BIN_DEC();
                    switch (bin_dec.BD(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustBin();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(bin_dec.BD(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "HEX")
                {
                    BIN_HEX bin_hex = new BIN_HEX();
                    switch (bin_hex.BH(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustBin();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(bin_hex.BH(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "OCT")
                {
                    BIN_OCT bin_oct = new BIN_OCT();
                    switch (bin_oct.BO(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustBin();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(bin_oct.BO(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "TXT")
                {
                    // Here "#fFn" is listed after "#fFe"; the order of case labels in a C# switch
                    // does not change which case matches.
                    BIN_TXT bin_txt = new BIN_TXT();
                    switch (bin_txt.BT(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustBin();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        case "#fFn":
                            {
                                dispAlert_MustNonNegative();
                                break;
                            }
                        default:
                            {
                                SetOutEdt(bin_txt.BT(GetInpEdt()));
                                break;
                            }
                    }
                }
            }
            else if (input_param == "HEX")
            {
                // Hex input: all four hex pairs use the hex alert, but the marker that triggers it
                // differs for HEX_BIN.
                if (output_param == "DEC")
                {
                    HEX_DEC hex_dec = new HEX_DEC();
                    switch (hex_dec.HD(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustHex();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(hex_dec.HD(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "BIN")
                {
                    // For this converter the hex alert is tied to "#fFnh" instead of "#fFp". Any
                    // other string except "#fFe" reaches default and is displayed.
                    HEX_BIN hex_bin = new HEX_BIN();
                    switch (hex_bin.HB(GetInpEdt()))
                    {
                        case "#fFnh":
                            {
                                dispAlert_MustHex();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(hex_bin.HB(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "OCT")
                {
                    HEX_OCT hex_oct = new HEX_OCT();
                    switch (hex_oct.HO(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustHex();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(hex_oct.HO(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "TXT")
                {
                    // The hex-to-text pair is the only hex pair that also checks "#fFn".
                    HEX_TXT hex_txt = new HEX_TXT();
                    switch (hex_txt.HT(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustHex();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        case "#fFn":
                            {
                                dispAlert_MustNonNegative();
                                break;
                            }
                        default:
                            {
                                SetOutEdt(hex_txt.HT(GetInpEdt()));
                                break;
                            }
                    }
                }
            }
            else if (input_param == "OCT")
            {
                // Octal input follows the same pattern, using the octal alert for "#fFp".
                if (output_param == "DEC")
                {
                    OCT_DEC oct_dec = new OCT_DEC();
                    switch (oct_dec.OD(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustOct();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(oct_dec.OD(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "BIN")
                {
                    OCT_BIN oct_bin = new OCT_BIN();
                    switch (oct_bin.OB(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustOct();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(oct_bin.OB(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "HEX")
                {
                    OCT_HEX oct_hex = new OCT_HEX();
                    switch (oct_hex.OH(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustOct();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(oct_hex.OH(GetInpEdt()));
                                break;
                            }
                    }
                }
                else if (output_param == "TXT")
                {
                    // Octal to text also maps "#fFn" to the non-negative alert, as the other text
                    // targets do.
                    OCT_TXT oct_txt = new OCT_TXT();
                    switch (oct_txt.OT(GetInpEdt()))
                    {
                        case "#fFp":
                            {
                                dispAlert_MustOct();
                                break;
                            }
                        case "#fFn":
                            {
                                dispAlert_MustNonNegative();
                                break;
                            }
                        case "#fFe":
                            {
                                SetOutEdt("");
                                break;
                            }
                        default:
                            {
                                SetOutEdt(oct_txt.OT(GetInpEdt()));
                                break;
                            }
                    }
                }
            }
            else if (input_param == "TXT")
            {
                // Text input has no alert path. Only "#fFe" is singled out, giving an empty
                // output, and any other result is written to the output editor.
                if (output_param == "DEC")
                {
                    TXT_DEC txt_dec = new TXT_DEC();
                    // The result is stored for the "#fFe" test; the else branch calls TD a second
                    // time and shows that result.
                    string returnVal = txt_dec.TD(GetInpEdt());
                    if (returnVal == "#fFe")
                    {
                        SetOutEdt("");
                    }
                    else
                        SetOutEdt(txt_dec.TD(GetInpEdt()));
                }
                else if (output_param == "BIN")
                {
                    TXT_BIN txt_bin = new TXT_BIN();
                    // Same two-step pattern as TXT_DEC: empty output for "#fFe", otherwise a
                    // second TB call supplies the displayed text.
                    string returnVal = txt_bin.TB(GetInpEdt());
                    if (returnVal == "#fFe")
                    {
                        SetOutEdt("");
                    }
                    else
                        SetOutEdt(txt_bin.TB(GetInpEdt()));
                }
                else if (output_param == "HEX")
                {
                    TXT_HEX txt_hex = new TXT_HEX();
                    // The returned value is checked only against "#fFe" before a second TH call
                    // fills the output.
                    string returnVal = txt_hex.TH(GetInpEdt());
                    if (returnVal == "#fFe")
                    {
                        SetOutEdt("");
                    }
                    else
                        SetOutEdt(txt_hex.TH(GetInpEdt()));
                }
                else if (output_param == "OCT")
                {
                    TXT_OCT txt_oct = new TXT_OCT();
                    // Last text pair: "#fFe" gives an empty output; otherwise TO runs again and
                    // its result is shown through SetOutEdt.
                    string returnVal = txt_oct.TO(GetInpEdt());
                    if (returnVal == "#fFe")
                    {
                        SetOutEdt("");
                    }
                    else
                        SetOutEdt(txt_oct.TO(GetInpEdt()));
                }
            }
        }
    }
}
