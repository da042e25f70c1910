/*
 * Runs the app through the text phone with scripted input lines, capturing every printed screen by
 * sending Console output to a StringWriter, then checks the text of those screens. The tests must
 * run one at a time, which the assembly attribute enforces, because each Run replaces the
 * process-wide Console.Out and one test also sets CurrentCulture.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Canon_Lens_Date.Tests
{
    /// <summary>
    /// Each test starts the app as the phone does and taps as a user would, then reads the screens.
    /// </summary>
    public class PhoneTests
    {
        /// <summary>
        /// The lines are joined with newlines into one input. With no lines the input is empty, so
        /// the app prints its first screen and closes at end of input. Line endings are turned into
        /// \n so that the expected strings match on any platform.
        /// </summary>
        static string Run(params string[] lines)
        {
            var screens = new StringWriter();
            Console.SetOut(screens);
            Phone.Phone.Run(new StringReader(string.Join("\n", lines)), typeof(App).Assembly);
            return screens.ToString().ReplaceLineEndings("\n");
        }

        /// <summary>
        /// Slices from the last "----", which Print writes before each screen, to the end, giving
        /// the screen printed after the final input line. If no separator was written, LastIndexOf
        /// gives -1 and the slice throws.
        /// </summary>
        static string LastScreen(string screens) => screens[screens.LastIndexOf("----")..];

        [Fact]
        public void StartShowsTheMainPageWithItsTitlesAndAppBarFromTheResources()
        {
            var screen = Run();
            Assert.StartsWith("----\nCANON LENS CODE DATE\nPrincipal\n[tbCanonLensCode: ]\n<Calcular>\nLugar de fabricacion\n"
                + "Ano de fabricacion\nMes aproximado de fabricacion\nCodigo canon anterior\n", screen);
            Assert.EndsWith("Acerca de... | Ayuda\n", screen);
        }

        [Fact]
        public void DecodeFillsTheFourResultsAndReportsBadCodes()
        {
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            // Typing ua05123 shows ua0512 in the box: Type cuts the seven characters down to the
            // box's MaxLength.
            Assert.Contains("[tbCanonLensCode: ua0512]\n<Calcular>\nLugar de fabricacion\nUtsunomiya, Japan\nAno de fabricacion\n"
                + "1960, 1986, 2012\nMes aproximado de fabricacion\nMayo\nCodigo canon anterior\n12\n",
                LastScreen(Run("type tbCanonLensCode ua05123", "tap btnCalculate")));

            Assert.Contains("[CANON LENS CODE DATE] No se puede hacer el calculo. Favor verifique los datos. [OK]",
                Run("type tbCanonLensCode UA051", "tap btnCalculate"));
            Assert.Contains("Lugar de fabricacion\nDesconocido\nAno de fabricacion\nDesconocido\nMes aproximado de fabricacion\n"
                + "Desconocido\nCodigo canon anterior\n12\n", Run("type tbCanonLensCode Q92012", "tap btnCalculate"));
            Assert.Contains("Mes aproximado de fabricacion\nDesconocido\n", Run("type tbCanonLensCode UA1312", "tap btnCalculate"));
            // The expected message comes from the same FormatException that Convert.ToInt32 throws
            // for "0X", so the text matches whatever the runtime and culture produce.
            var unreadable = Assert.Throws<FormatException>(() => Convert.ToInt32("0X")).Message;
            Assert.Contains($"[CANON LENS CODE DATE] El siguiente error ocurrio durante el proceso: {unreadable} [OK]",
                Run("type tbCanonLensCode UA0X12", "tap btnCalculate"));
        }

        [Fact]
        public void EditingTheCodeClearsTheResults()
        {
            Assert.Contains("Lugar de fabricacion\nAno de fabricacion\nMes aproximado de fabricacion\nCodigo canon anterior\n[ad]\n",
                LastScreen(Run("type tbCanonLensCode UA0512", "tap btnCalculate", "type tbCanonLensCode UA051")));
        }

        [Fact]
        public void AppBarButtonZeroOpensAboutWithTheAssemblyNameAndVersionAndItsButtonGoesBack()
        {
            // The second "bar 0" taps the About page's own single app bar button, printed as
            // Volver, and the main page's screen follows.
            Assert.Contains("----\nCANON LENS CODE DATE\nAcerca de...\nCanon_Lens_Date v1.0.0.0\nVolver\n----\nCANON LENS CODE DATE\nPrincipal\n",
                Run("bar 0", "bar 0"));
        }

        [Fact]
        public void AppBarButtonOneOpensHelpAndItsButtonGoesBack()
        {
            // The help text comes from AppResources with its line endings normalized the same way
            // as the captured output.
            Assert.Contains($"Ayuda\n{AppResources.TextHelp.ReplaceLineEndings("\n")}\nVolver\n----\nCANON LENS CODE DATE\nPrincipal\n",
                Run("bar 1", "bar 0"));
        }

        [Fact]
        public void MainPageShowsTheAdBannerBelowTheResults()
        {
            // With no input, only the start screen is printed: the ad placeholder sits between the
            // last result label and the app bar line.
            Assert.Contains("Codigo canon anterior\n[ad]\nAcerca de... | Ayuda\n", Run());
        }
    }
}
