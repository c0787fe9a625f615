/*
 * Declares a view, compiled from XAML at build time, that derives from Shared.ManagedWebView and
 * whose constructor only builds the controls in its markup.
 */
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnlineCheckInContentView : Shared.ManagedWebView
    {
        #region Constructor

        public OnlineCheckInContentView()
        {
            InitializeComponent();         
        }

        #endregion
    }
}
