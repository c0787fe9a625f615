/*
 * Xamarin.Forms page whose controls are defined in its paired XAML markup.
 */
using Xamarin.Forms;

namespace VelvaTro.Features.SignIn
{
    public partial class SignInView : ContentPage
    {
        public SignInView()
        {
            // Loads the XAML-defined controls; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
