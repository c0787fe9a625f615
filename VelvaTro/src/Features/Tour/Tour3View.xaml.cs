/*
 * Code-behind for a compiled-XAML page built on TourBaseView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Tour
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tour3View : TourBaseView
    {
        public Tour3View()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
