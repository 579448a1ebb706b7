using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Gms.Ads;
using Android.Graphics.Drawables;
using Ixritro.Droid;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AColor = Android.Graphics.Color;

// Xamarin.Forms keeps its platform, registrations and messages in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixritro.Tests
{
    /// <summary>The app started through MainActivity on the stand-ins, as the launcher starts it.</summary>
    sealed class Screen
    {
        /// <summary>
        /// Console.SetOut in the constructor sends all process output here, replacing the writer of
        /// any earlier Screen.
        /// </summary>
        readonly StringWriter console = new StringWriter();

        public Screen()
        {
            Console.SetOut(console);
            Activity.PerformCreate(null);
            Page = Application.Current.MainPage;
        }

        /// <summary>
        /// Property initialisers run before the constructor body, so the activity exists when
        /// PerformCreate is called.
        /// </summary>
        public MainActivity Activity { get; } = new MainActivity();

        public Page Page { get; }

        /// <summary>What the app printed since the last tap: toasts, alerts and action sheets.</summary>
        public string Printed => console.ToString();

        /// <summary>
        /// Trim drops whitespace around the label's text; a null text stays null.
        /// </summary>
        public string Result => Page.FindByName<Label>("outputEditor").Text?.Trim();

        public T Renderer<T>(VisualElement element) => (T)Platform.GetRenderer(element);

        public void Type(string text) => Page.FindByName<Editor>("inputEditor").Text = text;

        /// <summary>Clicks the button; an action sheet it opens takes the choice.</summary>
        public string Tap(string name, string choice = null)
        {
            console.GetStringBuilder().Clear();
            Console.SetIn(new StringReader(choice ?? ""));
            Page.FindByName<Button>(name).SendClicked();
            return Printed;
        }
    }

    public class AppTests
    {
        [Fact]
        public void StartPutsMainPageOnScreenWithAdsAndStatusBar()
        {
            var screen = new Screen();

            Assert.IsType<App>(Application.Current);
            Assert.IsType<MainPage>(screen.Page);
            Assert.Equal(AppConstants.AppId, MobileAds.ApplicationId);
            // Rgb sets alpha to 255, and the record struct compares all four bytes.
            Assert.Equal(AColor.Rgb(169, 32, 62), screen.Activity.Window.StatusBarColor);
        }

        [Fact]
        public void LauncherRunsTheReadmeExample()
        {
            var console = new StringWriter();
            Console.SetOut(console);
            // Each line is a launcher command except DEC and BIN, which answer the sheets opened
            // by the two taps before them.
            Console.SetIn(new StringReader("type 255 -10\ntap input_btn\nDEC\ntap output_btn\nBIN\ntap convert_btn\ntap copy_btn\n"));

            // Runs the launcher's top-level statements in this process, so they read the
            // StringReader and write to the StringWriter above.
            Assembly.Load("Launcher").EntryPoint.Invoke(null, new object[] { new string[0] });

            Assert.Contains("Output: BIN HEX OCT TXT [Cancel]", console.ToString());
            // 255 gives 11111111 and -10 gives -1010.
            Assert.Contains("screen: [DEC] -> [BIN] | input: 255 -10 | result: 11111111  -1010", console.ToString());
            Assert.Contains("toast: Copied to clipboard", console.ToString());
        }

        /// <summary>
        /// Each row picks one side and checks that its sheet offered all five formats, then checks
        /// that the other side's sheet lacks the chosen one; that sheet is cancelled, so nothing
        /// else changes.
        /// </summary>
        [Theory]
        [InlineData("input_btn", "HEX", "Input: DEC BIN HEX OCT TXT [Cancel]", "output_btn", "Output: DEC BIN OCT TXT [Cancel]")]
        [InlineData("output_btn", "TXT", "Output: DEC BIN HEX OCT TXT [Cancel]", "input_btn", "Input: DEC BIN HEX OCT [Cancel]")]
        public void ChoosingOneSideRemovesItFromTheOtherSidesChoices(string side, string choice, string sheet, string otherSide, string otherSheet)
        {
            var screen = new Screen();

            Assert.Contains(sheet, screen.Tap(side, choice));
            Assert.Equal(choice, screen.Page.FindByName<Button>(side).Text);
            Assert.Contains(otherSheet, screen.Tap(otherSide, "Cancel"));
        }

        /// <summary>
        /// Rows with an alert expect exactly that printed line and an empty result; the
        /// whitespace-only row expects no output at all.
        /// </summary>
        [Theory]
        [InlineData("DEC", "BIN", "255 -10", "11111111  -1010", "")]
        [InlineData("BIN", "HEX", "11111 -1010", "1F -A", "")]
        [InlineData("HEX", "TXT", "48 69", "Hi", "")]
        [InlineData("OCT", "DEC", "17 -10", "15 -8", "")]
        [InlineData("TXT", "OCT", "Hi", "110 151", "")]
        [InlineData("HEX", "BIN", "FG", "", "Error: Input can be only Hexadecimal [Got it]\n")]
        [InlineData("BIN", "TXT", "-1", "", "Error: Input can't be negative [Got it]\n")]
        [InlineData("DEC", "HEX", " \n ", "", "")]
        public void ConvertShowsTheResultOrAnAlert(string from, string to, string input, string result, string alert)
        {
            var screen = new Screen();
            screen.Tap("input_btn", from);
            screen.Tap("output_btn", to);
            screen.Type(input);

            // Dropping carriage returns lets the expected "\n" match where WriteLine ends lines
            // with "\r\n".
            Assert.Equal(alert, screen.Tap("convert_btn").Replace("\r", ""));
            Assert.Equal(result, screen.Result);
        }

        [Fact]
        public void SwitchSwapsTheFormatsOnceBothAreChosen()
        {
            var screen = new Screen();
            // Until both formats are chosen, Switch only shows this toast.
            Assert.Contains("toast: Choose convert types first", screen.Tap("switch_btn"));

            screen.Tap("input_btn", "DEC");
            screen.Tap("output_btn", "BIN");
            screen.Tap("switch_btn");

            Assert.Equal("BIN", screen.Page.FindByName<Button>("input_btn").Text);
            Assert.Equal("DEC", screen.Page.FindByName<Button>("output_btn").Text);
            // After the swap the input is BIN, so the output sheet leaves BIN out.
            Assert.Contains("Output: DEC HEX OCT TXT [Cancel]", screen.Tap("output_btn", "Cancel"));
        }

        [Fact]
        public async Task PasteAppendsTheClipboardText()
        {
            var screen = new Screen();
            await Clipboard.SetTextAsync(null);
            Assert.Contains("toast: Nothing to paste", screen.Tap("paste_btn"));

            await Clipboard.SetTextAsync("101\n");
            screen.Type("11");
            Assert.Contains("toast: Pasted", screen.Tap("paste_btn"));
            // From "11" and "101\n" the editor ends with "11 101": a space goes between them and
            // the trailing line break is gone.
            Assert.Equal("11 101", screen.Page.FindByName<Editor>("inputEditor").Text);
        }

        [Fact]
        public async Task CopyPutsTheResultOnTheClipboard()
        {
            var screen = new Screen();
            // Checked before any conversion, while the result is still empty.
            Assert.Contains("toast: Nothing to copy", screen.Tap("copy_btn"));

            screen.Tap("input_btn", "TXT");
            screen.Tap("output_btn", "HEX");
            screen.Type("Hi");
            screen.Tap("convert_btn");
            Assert.Contains("toast: Copied to clipboard", screen.Tap("copy_btn"));
            // 'H' is 72, hex 48, and 'i' is 105, hex 69.
            Assert.Equal("48 69", await Clipboard.GetTextAsync());
        }

        [Fact]
        public void ClearEmptiesInputAndResult()
        {
            var screen = new Screen();
            screen.Tap("input_btn", "OCT");
            screen.Tap("output_btn", "BIN");
            screen.Type("7");
            screen.Tap("convert_btn");

            screen.Tap("clear_btn");

            Assert.Equal("", screen.Page.FindByName<Editor>("inputEditor").Text);
            Assert.Equal("", screen.Result);
        }

        [Fact]
        public void BannerLoadsASmartBannerWithTheUnitId()
        {
            var screen = new Screen();
            var banner = screen.Page.Descendants().OfType<AdmobControl>().Single();
            AdView adView = screen.Renderer<AdMobRenderer>(banner).Control;

            Assert.Equal("YOUR_ADMOB_AD_UNIT_ID", adView.AdUnitId);
            Assert.Same(AdSize.SmartBanner, adView.AdSize);
            // Printed still holds the start-up output, because no tap has cleared it.
            Assert.Contains("ad: YOUR_ADMOB_AD_UNIT_ID", screen.Printed);
            Assert.Equal(62, banner.HeightRequest);
        }

        [Fact]
        public void ButtonsGetTheirRippleAndFontSize()
        {
            var screen = new Screen();

            foreach (var button in screen.Page.Descendants().OfType<DpButton>())
            {
                // Each DpButton's native background becomes a ripple whose colour is the button's
                // rippleColor string parsed.
                var ripple = (RippleDrawable)screen.Renderer<DpButtonRenderer>(button).Control.Background;
                Assert.Equal(AColor.ParseColor(button.rippleColor), ripple.Color.DefaultColor);
            }
            var convert = screen.Page.FindByName<DpButton>("convert_btn");
            Assert.Equal(117 * 3, screen.Renderer<DpButtonRenderer>(convert).Control.TextSize);
        }

        [Fact]
        public void ShowAdsIsTrueOnEveryFifthRead()
        {
            // Select is lazy, so ShowAds is read only when Assert.Equal enumerates; the fifth and
            // tenth reads are expected to be true.
            var reads = Enumerable.Range(0, 10).Select(i => AppConstants.ShowAds);

            Assert.Equal(new[] { false, false, false, false, true, false, false, false, false, true }, reads);
        }
    }
}
