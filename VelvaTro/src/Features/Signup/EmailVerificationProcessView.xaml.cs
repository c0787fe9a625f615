/*
 * Xamarin.Forms page whose content is built from its paired XAML markup.
 */
using Xamarin.Forms;

namespace VelvaTro.Features.Signup
{
    public partial class EmailVerificationProcessView : ContentPage
    {
        public EmailVerificationProcessView()
        {
            // Loads the XAML-declared controls.
            InitializeComponent();
        }
    }
}
