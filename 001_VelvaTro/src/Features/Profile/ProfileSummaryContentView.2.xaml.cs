using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileSummaryContentView : ContentView
    {
    }
}
