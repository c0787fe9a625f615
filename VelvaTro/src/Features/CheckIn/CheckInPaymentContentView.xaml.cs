using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPaymentContentView : ContentView
    {
        public CheckInPaymentContentView()
        {
            // InitializeComponent must run first; ListExtraServices is only assigned once the XAML
            // is loaded.
            InitializeComponent();

            // Clears the list's default background and row separators so the extras blend into the
            // summary.
            ListExtraServices.BackgroundColor = Color.Transparent;
            ListExtraServices.SeparatorVisibility = SeparatorVisibility.None;
        }
    }
}
