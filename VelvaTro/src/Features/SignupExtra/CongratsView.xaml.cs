/*
 * Page that reapplies full-screen layout extensions to its background image and content layout
 * each time its binding context changes.
 */
namespace VelvaTro.Features.SignupExtra
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using VelvaTro.Core.Extensions;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CongratsView : ContentPage
    {
        public CongratsView()
        {
            // Creates the XAML-named elements, ImageBackground and LayoutContent, which the
            // binding-context handler uses.
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            ImageBackground.FullScreenBackground();
            LayoutContent.FullScreenContent();
        }
    }
}
