/*
 * Xamarin.Forms content view whose layout comes entirely from its companion XAML.
 */
using Xamarin.Forms;

namespace VelvaTro.Features.Profile
{
    public partial class ChangePasswordContentView : ContentView
    {
        public ChangePasswordContentView()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
