/*
 * Code-behind for a Xamarin.Forms page whose content comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Signup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailPasswordView : ContentPage
    {
        public EmailPasswordView()
        {
            // Builds the XAML-declared controls, so it must run before they are used.
            InitializeComponent();
        }
    }
}
