// Stand-in for the host's part: it creates MainActivity and has its OnCreate run, as Android's
// launcher does, then reads standard input line by line: "tap NAME" clicks the button with that
// x:Name, "type TEXT" puts TEXT in the input editor. At the start and after each line it prints
// the screen on one line.
using System;
using Ixritro.Droid;
using Xamarin.Forms;

var activity = new MainActivity();
activity.PerformCreate(null);
Page page = Application.Current.MainPage;

void PrintScreen() => Console.WriteLine(
    $"screen: [{page.FindByName<Button>("input_btn").Text}] -> [{page.FindByName<Button>("output_btn").Text}]"
    + $" | input: {page.FindByName<Editor>("inputEditor").Text} | result: {page.FindByName<Label>("outputEditor").Text?.TrimEnd()}");

PrintScreen();
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.StartsWith("tap "))
    {
        page.FindByName<Button>(line.Substring(4).Trim()).SendClicked();
    }
    else if (line.StartsWith("type "))
    {
        page.FindByName<Editor>("inputEditor").Text = line.Substring(5);
    }
    PrintScreen();
}
