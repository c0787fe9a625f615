/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in XAML compiled at build time.
 */
namespace VelvaTro.Features.SignIn
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordResetAView : ContentPage
    {
        public PasswordResetAView()
        {
            // Builds the XAML-declared controls; they are unset until this call.
            InitializeComponent();
        }
    }
}
