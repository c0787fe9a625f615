/*
 * A XAML-compiled page derived from TabbedMenuPageWrapperView that reports
 * BookingPickUpContentView as its content view type.
 */
using System;
using VelvaTro.Shared;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingPickUpView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(BookingPickUpContentView);

        public BookingPickUpView()
        {
            // Builds the elements declared in the compiled XAML, so named elements are usable only
            // after this call.
            InitializeComponent();
        }
    }
}
