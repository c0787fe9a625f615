/*
 * Builds the XAML profile summary view and shows the app version string from the platform's
 * IApplicationInfo service.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Core.Platforms;

namespace VelvaTro.Features.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileSummaryContentView : ContentView
    {
        public ProfileSummaryContentView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates lblAppVersion from the XAML.
            this.lblAppVersion.Text = DependencyService.Get<IApplicationInfo>().VersionString;
        }
    }
}
