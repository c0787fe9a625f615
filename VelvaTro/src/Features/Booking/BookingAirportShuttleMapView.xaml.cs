/*
 * A page built on the tabbed menu wrapper that reports BookingAirportShuttleMapContentView as its
 * content type through an overridden property.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking {

    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class BookingAirportShuttleMapView : Shared.TabbedMenuPageWrapperView {

        public override Type ContentViewType {
            get {
                // Only the type is returned, not an instance.
                return typeof(BookingAirportShuttleMapContentView);
            }
        }

        public BookingAirportShuttleMapView ()
        {
            InitializeComponent ();
        }
    }
}
