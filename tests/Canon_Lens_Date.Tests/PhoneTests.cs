using System;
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
        static string Run(params string[] lines)
        {
            var screens = new StringWriter();
            Console.SetOut(screens);
            Phone.Phone.Run(new StringReader(string.Join("\n", lines)), typeof(App).Assembly);
            return screens.ToString().ReplaceLineEndings("\n");
        }

        [Fact]
        public void StartShowsTheMainPageWithItsTitlesAndAppBarFromTheResources()
        {
            var screen = Run();
            Assert.StartsWith("----\nCANON LENS CODE DATE\nPrincipal\n[tbCanonLensCode: ]\n<Calcular>\nLugar de fabricacion\n"
                + "Ano de fabricacion\nMes aproximado de fabricacion\nCodigo canon anterior\n", screen);
            Assert.EndsWith("Acerca de... | Ayuda\n", screen);
        }
    }
}
