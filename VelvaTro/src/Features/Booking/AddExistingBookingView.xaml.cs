/*
 * Defines a tabbed-menu wrapper page, with XAML compiled at build time, that reports
 * AddExistingBookingContentView as its content view type.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddExistingBookingView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(AddExistingBookingContentView);

        public AddExistingBookingView()
        {
            // Loads the page's compiled XAML, so it must run in the constructor before the page is
            // used.
            InitializeComponent();
        }
    }
}
