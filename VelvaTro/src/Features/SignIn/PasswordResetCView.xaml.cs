/*
 * Xamarin.Forms page whose content is defined entirely by its paired XAML markup.
 */
using VelvaTro.Constants.Enums;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.SignIn
{
    public partial class PasswordResetCView : ContentPage
    {
        public PasswordResetCView()
        {
            // Builds the XAML-declared controls; their named fields stay null until this runs.
            this.InitializeComponent();
        }
    }
}
