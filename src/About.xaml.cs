/*
 * Runs the About page. On load it labels the single app-bar button with the localized back text
 * and shows the running assembly's name and version, and the button returns to the previous page.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Reflection;

namespace Canon_Lens_Date
{
    public partial class About : PhoneApplicationPage
    {
        public About()
        {
            InitializeComponent();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            ((ApplicationBarIconButton)this.ApplicationBar.Buttons[0]).Text = AppResources.TitleBack;

            // Parsing the assembly's full name gives both its simple name and its Version, which
            // prints all four dot-separated parts.
            AssemblyName appName = new AssemblyName(Assembly.GetExecutingAssembly().FullName);
            Version appVersion = appName.Version;
            string name = appName.Name;

            tbApplicationVersion.Text = string.Format("{0} v{1}", name, appVersion.ToString());
        }

        private void Back_Click(object sender, EventArgs e)
        {
            // GoBack is called only when the back stack has a page to return to.
            if (NavigationService.CanGoBack)
                NavigationService.GoBack();
        }
    }
}
