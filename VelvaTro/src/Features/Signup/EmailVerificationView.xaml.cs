/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using VelvaTro.Core.Controls;
using VelvaTro.Features.Signup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Signup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmailVerificationView : ContentPage
    {
        public EmailVerificationView()
        {
            // Builds the page from its XAML; named elements stay unset until this call runs.
            InitializeComponent();
        }
	}
}
