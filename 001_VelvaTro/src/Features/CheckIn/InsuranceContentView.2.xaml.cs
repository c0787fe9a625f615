using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InsuranceContentView : ContentView
    {
        public InsuranceContentView()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
