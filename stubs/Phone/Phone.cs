// Stand-in for the phone: a text phone, no renderer. It starts the app as the phone does, prints the
// screen, and reads the user's taps from standard input, a line each:
//   type NAME TEXT   types TEXT into the TextBox NAME, replacing what it held
//   tap NAME         taps the Button NAME
//   bar N            taps app bar button N (0 first)
//   back             the Back key: back to the page before, or on the first page ends the app
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Phone
{
    public static class Phone
    {
        public static void Main() => Run(Console.In, Assembly.Load("Canon_Lens_Date"));

        /// <summary>
        /// Creates the app, raises Launching and opens the manifest's default page; then a screen
        /// after each line of input. The app ends with Closing at Back on the first page or at the
        /// end of input, and at once when an exception escapes a handler and nobody handles it.
        /// </summary>
        public static void Run(TextReader input, Assembly package)
        {
            var manifest = XDocument.Load(package.GetManifestResourceStream("WMAppManifest.xml"));
            var defaultPage = new Uri("/" + manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value, UriKind.Relative);
            var app = (Application)Activator.CreateInstance(package.GetTypes().First(t => t.IsSubclassOf(typeof(Application))));
            var frame = PhoneApplicationFrame.Current;
            if (!Try(app, () => { PhoneApplicationService.Current.OnLaunching(); frame.Navigate(defaultPage); }))
                return;
            Print(app);
            while (input.ReadLine() is string line && !(line == "back" && !frame.CanGoBack))
            {
                var words = line.Split(' ', 3);
                var name = words.ElementAtOrDefault(1) ?? string.Empty;
                var page = (PhoneApplicationPage)frame.Content;
                var bar = page.ApplicationBar?.Buttons;
                Action tap = words[0] switch
                {
                    "type" when page.FindName(name) is TextBox box => () => box.Type(words.ElementAtOrDefault(2) ?? string.Empty),
                    "tap" when page.FindName(name) is Button button => button.OnClick,
                    "bar" when int.TryParse(name, out var n) && n >= 0 && n < bar?.Count => ((ApplicationBarIconButton)bar[n]).OnClick,
                    "back" => frame.GoBack,
                    _ => null
                };
                if (tap == null)
                    Console.WriteLine($"? {line}");
                else if (!Try(app, tap))
                    return;
                Print(app);
            }
            PhoneApplicationService.Current.OnClosing();
        }

        /// <summary>
        /// Runs what the user did; false when an exception escaped it unhandled and the app ends.
        /// </summary>
        static bool Try(Application app, Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                return app.OnUnhandledException(e is TargetInvocationException { InnerException: { } inner } ? inner : e);
            }
        }

        /// <summary>
        /// What RootVisual shows, in tree order, then the app bar.
        /// </summary>
        static void Print(Application app)
        {
            Console.WriteLine("----");
            foreach (var element in FrameworkElement.Tree(app.RootVisual, true))
            {
                var shown = element switch
                {
                    TextBlock block => block.Text,
                    TextBox box => $"[{box.Name}: {box.Text}]",
                    Button button => $"<{button.Content}>",
                    AdControl => "[ad]",
                    _ => null
                };
                if (!string.IsNullOrEmpty(shown))
                    Console.WriteLine(shown);
            }
            if (app.RootVisual is PhoneApplicationFrame { Content: PhoneApplicationPage { ApplicationBar: { } bar } })
                Console.WriteLine(string.Join(" | ", bar.Buttons.Cast<ApplicationBarIconButton>().Select(b => b.Text)));
        }
    }
}
