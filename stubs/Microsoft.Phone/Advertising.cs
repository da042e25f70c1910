// Stand-in for the ad SDK (Microsoft.Advertising): no ad network can be reached here. With auto
// refresh on, the control serves a blank placeholder ad once it is loaded.
using System;
using System.Windows;

namespace Microsoft.Advertising
{
    public class AdErrorEventArgs : EventArgs
    {
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    public class AdControl : FrameworkElement
    {
        public AdControl(string applicationId, string adUnitId, bool isAutoRefreshEnabled)
        {
            if (isAutoRefreshEnabled)
                Loaded += (sender, e) => AdRefreshed?.Invoke(this, EventArgs.Empty);
        }

        public string CountryOrRegion { get; set; }
        public event EventHandler AdRefreshed;
#pragma warning disable CS0067 // no ad network to fail here
        public event EventHandler<AdErrorEventArgs> ErrorOccurred;
#pragma warning restore CS0067
    }
}
