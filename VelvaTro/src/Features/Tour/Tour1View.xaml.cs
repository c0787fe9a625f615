/*
 * Tour page deriving from TourBaseView, with its XAML layout compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Tour
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tour1View : TourBaseView
    {
        public Tour1View()
        {
            InitializeComponent();
        }
    }
}
