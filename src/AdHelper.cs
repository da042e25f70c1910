/*
 * Builds advertising controls fixed to the US region, the en-US language and a 480 by 80 size. One
 * overload uses built-in identifiers and the other takes the application and ad unit identifiers
 * from the caller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Phone.Controls;
using Microsoft.Advertising.Mobile.UI;

namespace Canon_Lens_Date
{
    public static class AdHelper
    {
        public static AdControl GetNewAdControl()
        {
            var ad = new AdControl("appId", "AdUnitId", true)
            {
                CountryOrRegion = "US",
                Language = XmlLanguage.GetLanguage("en-US"),
                Width = 480,
                Height = 80
            };
            return ad;
        }

        public static AdControl GetNewAdControl(string applicationId, string adUnitId)
        {
            // The third argument turns on automatic refresh, so the control keeps requesting new
            // ads by itself.
            var ad = new AdControl(applicationId, adUnitId, true)
            {
                CountryOrRegion = "US",
                Language = XmlLanguage.GetLanguage("en-US"),
                Width = 480,
                Height = 80
            };
            return ad;
        }
    }

}
