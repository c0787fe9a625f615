/*
 * Code-behind for another compiled-XAML page built on TourBaseView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Tour
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tour4View : TourBaseView
    {
        public Tour4View()
        {
            // Creates the elements defined in this page's XAML file.
            InitializeComponent();
        }
    }
}
