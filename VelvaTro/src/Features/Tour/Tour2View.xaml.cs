/*
 * Tour page, like Tour1View, deriving from TourBaseView with its XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Tour
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tour2View : TourBaseView
    {
        public Tour2View()
        {
            InitializeComponent();
        }
    }
}
