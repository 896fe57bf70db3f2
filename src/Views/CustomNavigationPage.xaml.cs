/*
 * Navigation page subclass that loads its XAML in each constructor; the second passes a root page
 * on to the base.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace InstaTemplate.Views
{
    public partial class CustomNavigationPage : NavigationPage
    {
        public CustomNavigationPage()
        {
            InitializeComponent();
        }

        public CustomNavigationPage(Page root) : base(root)
        {
            InitializeComponent();
        }
    }
}
