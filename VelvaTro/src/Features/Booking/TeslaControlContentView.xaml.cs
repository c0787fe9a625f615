/*
 * A content view whose whole layout comes from its paired XAML, compiled at build time.
 */
using VelvaTro.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeslaControlContentView : ContentView
    {
        public TeslaControlContentView()
        {
            // Builds the XAML layout; elements named in the XAML stay null until this call runs.
            InitializeComponent();
        }
    }
}
