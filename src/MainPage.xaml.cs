/*
 * Decodes a six-character lens code into a factory, the possible years, a month and a trailing
 * two-character code, and shows them in four result text blocks. The Calculate click normalizes
 * and length-checks the input. ProcessCalculation then splits the code and passes each piece to
 * GetFactory, GetYearManufacture and GetMonthManufacture. ResetResults clears the results at
 * construction and on every edit of the code box. The page also hosts an ad control whose
 * visibility follows its refresh and error events, and the app bar opens the About and Help pages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Advertising;
using Microsoft.Advertising.Mobile.UI;
using System.Globalization;

namespace Canon_Lens_Date
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            InitializeComponent();

            // Any failure during ad setup is swallowed, so construction goes on to clear the
            // results and the page works without an ad.
            InitializeAdvertisments("00000000-0000-0000-0000-000000000000", "AD_UNIT_ID");

            this.ResetResults();
        }

        /// <summary>
        /// This relies on the app bar's button order: index 0 is About and index 1 is Help.
        /// </summary>
        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            ((ApplicationBarIconButton)this.ApplicationBar.Buttons[0]).Text = AppResources.TitleAbout;
            ((ApplicationBarIconButton)this.ApplicationBar.Buttons[1]).Text = AppResources.TitleHelp;
        }

        private void InitializeAdvertisments(string applicationId, string adUnitId)
        {
            // If creating or attaching the ad throws, the exception is ignored and the host stays
            // empty.
            try
            {
                AdControl adCtrl = AdHelper.GetNewAdControl(applicationId, adUnitId);
                adCtrl.AdRefreshed += new EventHandler(this.Anuncio_AdRefreshed);
                adCtrl.ErrorOccurred += new EventHandler<AdErrorEventArgs>(this.Anuncio_ErrorOccurred);
                // The new ad becomes the single child of the Anunciante host element.
                this.Anunciante.Child = adCtrl;
            }
            catch (Exception)
            { }
        }

        void Anuncio_AdRefreshed(object sender, EventArgs e)
        {
            var ad = (AdControl)sender;

            // The visibility change is queued on the page's dispatcher so that it runs on the UI
            // thread.
            this.Dispatcher.BeginInvoke(() =>
                {
                    ad.Visibility = Visibility.Visible;
                }
            );
        }

        void Anuncio_ErrorOccurred(object sender, AdErrorEventArgs e)
        {
            var ad = (AdControl)sender;

            this.Dispatcher.BeginInvoke(() =>
                {
                    // After an ad error the control is collapsed and takes no space until a later
                    // refresh makes it visible again.
                    ad.Visibility = Visibility.Collapsed;
                }
            );
        }

        private void ApplicationBarAboutButton_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }

        private void ApplicationBarHelpButton_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Help.xaml", UriKind.Relative));
        }

        private void btnCalculate_Click(object sender, RoutedEventArgs e)
        {
            // Trimming and upper-casing turn " ua0512 " into "UA0512", so lowercase letters still
            // match the upper-case cases in GetFactory and GetYearManufacture.
            string lensCode = tbCanonLensCode.Text.Trim().ToUpper();

            // Only a code of exactly six characters is processed. A five- or seven-character entry
            // shows the not-possible message and leaves every result unchanged.
            if ((lensCode != string.Empty) && (lensCode.Length == 6))
            {
                this.ProcessCalculation(lensCode);
            }
            else
            {
                MessageBox.Show(AppResources.MessageCalculateNotPossible, ApplicationTitle.Text, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Reads positions 0, 1, 2-3 and 4-5 of the code. Any exception from the month conversion
        /// is caught here and shown as the generic error with the exception's message.
        /// </summary>
        private void ProcessCalculation(string lensCode)
        {
            try
            {
                // If a later step throws, the fields already assigned keep their new text and the
                // remaining fields stay as they were.
                tbFactoryResult.Text = this.GetFactory(lensCode.Substring(0, 1));
                tbYearOfManufactureResult.Text = this.GetYearManufacture(lensCode.Substring(1, 1));
                tbMonthOfManufactureResult.Text = this.GetMonthManufacture(lensCode.Substring(2, 2));
                // For "UA0512" this gives "12": U goes to the factory, A to the year and "05" to
                // the month.
                tbOldInternalCanonCodeResult.Text = lensCode.Substring(4);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format(AppResources.MessageError, ex.Message), ApplicationTitle.Text, MessageBoxButton.OK);
            }
        }

        private string GetFactory(string codeFactory)
        {
            // The match is case-sensitive on a single character. Any other letter, or a digit,
            // gives the localized unknown text.
            switch (codeFactory)
            {
                case "F":
                    return "Fukushima, Japan";
                case "O":
                    return "Oita, Japan";
                case "U":
                    return "Utsunomiya, Japan";
                default:
                    return AppResources.TextUnknown;
            }
        }

        /// <summary>
        /// Each letter stands for years 26 apart, so A covers 1960 and 1986. The third year in the
        /// cycle is appended once the current year has reached it. For example, "A" read in 2012
        /// or later gives "1960, 1986, 2012".
        /// </summary>
        private string GetYearManufacture(string codeYear)
        {
            // The result depends on the device clock, so the same code can show one more year once
            // the current year reaches the third one in the cycle.
            int year = DateTime.Now.Year;

            switch (codeYear)
            {
                case "A":
                    return "1960, 1986" + ((year >= 2012) ? ", 2012" : string.Empty);
                case "B":
                    return "1961, 1987" + ((year >= 2013) ? ", 2013" : string.Empty);
                case "C":
                    return "1962, 1988" + ((year >= 2014) ? ", 2014" : string.Empty);
                case "D":
                    return "1963, 1989" + ((year >= 2015) ? ", 2015" : string.Empty);
                case "E":
                    return "1964, 1990" + ((year >= 2016) ? ", 2016" : string.Empty);
                case "F":
                    return "1965, 1991" + ((year >= 2017) ? ", 2017" : string.Empty);
                case "G":
                    return "1966, 1992" + ((year >= 2018) ? ", 2018" : string.Empty);
                case "H":
                    return "1967, 1993" + ((year >= 2019) ? ", 2019" : string.Empty);
                case "I":
                    return "1968, 1994" + ((year >= 2020) ? ", 2020" : string.Empty);
                case "J":
                    return "1969, 1995" + ((year >= 2021) ? ", 2021" : string.Empty);
                case "K":
                    return "1970, 1996" + ((year >= 2022) ? ", 2022" : string.Empty);
                case "L":
                    return "1971, 1997" + ((year >= 2023) ? ", 2023" : string.Empty);
                case "M":
                    return "1972, 1998" + ((year >= 2024) ? ", 2024" : string.Empty);
                case "N":
                    return "1973, 1999" + ((year >= 2025) ? ", 2025" : string.Empty);
                case "O":
                    return "1974, 2000" + ((year >= 2026) ? ", 2026" : string.Empty);
                case "P":
                    return "1975, 2001" + ((year >= 2027) ? ", 2027" : string.Empty);
                case "Q":
                    return "1976, 2002" + ((year >= 2028) ? ", 2028" : string.Empty);
                case "R":
                    return "1977, 2003" + ((year >= 2029) ? ", 2029" : string.Empty);
                case "S":
                    return "1978, 2004" + ((year >= 2030) ? ", 2030" : string.Empty);
                case "T":
                    return "1979, 2005" + ((year >= 2031) ? ", 2031" : string.Empty);
                case "U":
                    return "1980, 2006" + ((year >= 2032) ? ", 2032" : string.Empty);
                case "V":
                    return "1981, 2007" + ((year >= 2033) ? ", 2033" : string.Empty);
                case "W":
                    return "1982, 2008" + ((year >= 2034) ? ", 2034" : string.Empty);
                case "X":
                    return "1983, 2009" + ((year >= 2035) ? ", 2035" : string.Empty);
                case "Y":
                    return "1984, 2010" + ((year >= 2036) ? ", 2036" : string.Empty);
                case "Z":
                    return "1985, 2011" + ((year >= 2037) ? ", 2037" : string.Empty);
                // Digits and other non-letter characters end up here.
                default:
                    return AppResources.TextUnknown;
            } 
        }

        private string GetMonthManufacture(string codeMonth)
        {
            // Only a first digit of 0 or 1 passes this check, so a code such as "25" returns the
            // unknown text without any conversion.
            if (codeMonth.Substring(0, 1) != "0" && codeMonth.Substring(0, 1) != "1")
            {
                return AppResources.TextUnknown;
            }

            // "05" becomes 5. A non-digit second character, as in "0X", makes Convert.ToInt32
            // throw, and ProcessCalculation catches the exception and shows it as an error.
            int monthNumber = Convert.ToInt32(codeMonth);
            // GetMonthName accepts only 1 to 13, so "00" and "14" to "19" throw into the same
            // catch. In a twelve-month calendar, 13 gives an empty name, which the next line
            // handles.
            string monthName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(monthNumber);
            monthName = monthName == string.Empty ? AppResources.TextUnknown : monthName;

            // Only the first letter is upper-cased, using the current culture, so "mayo" becomes
            // "Mayo". Because an empty name was replaced above, Substring(0, 1) always has a
            // character to take.
            return monthName.Substring(0, 1).ToUpper() + monthName.Substring(1);
        }

        private void tbCanonLensCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing on every edit keeps old results from appearing next to a code they were not
            // computed from.
            this.ResetResults();
        }

        private void ResetResults()
        {
            tbFactoryResult.Text = string.Empty;
            tbMonthOfManufactureResult.Text = string.Empty;
            tbOldInternalCanonCodeResult.Text = string.Empty;
            tbYearOfManufactureResult.Text = string.Empty;
        }
    }
}
