/*
 * A TabbedMenuPageWrapperView whose ContentViewType override returns HirerDetailsContentView.
 */
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
    
    public partial class CheckInHirerDetailsView : TabbedMenuPageWrapperView
    {
        public override System.Type ContentViewType => typeof(HirerDetailsContentView);
        public CheckInHirerDetailsView()
        {
            // Loads the paired XAML markup; this class carries no XamlCompilation attribute of its
            // own.
            InitializeComponent();
        }
    }
}
