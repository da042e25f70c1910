/*
 * Runs the Help page. On load it labels the single app-bar button with the localized back text,
 * and a click on that button goes back.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Canon_Lens_Date
{
    public partial class Help : PhoneApplicationPage
    {
        public Help()
        {
            InitializeComponent();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            ((ApplicationBarIconButton)this.ApplicationBar.Buttons[0]).Text = AppResources.TitleBack;
        }

        private void Back_Click(object sender, EventArgs e)
        {
            // GoBack is called only when a previous page exists.
            if (NavigationService.CanGoBack)
                NavigationService.GoBack();
        }
    }
}
