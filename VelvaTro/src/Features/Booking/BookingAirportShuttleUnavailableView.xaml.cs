/*
 * Page shell that pairs the tabbed-menu wrapper base with
 * BookingAirportShuttleUnavailableContentView and loads its own XAML.
 */
using VelvaTro.Shared;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookingAirportShuttleUnavailableView : TabbedMenuPageWrapperView
	{
        public override Type ContentViewType => typeof(BookingAirportShuttleUnavailableContentView);

        public BookingAirportShuttleUnavailableView()
		{
			// Loads the XAML, which the attribute above compiles at build time.
			InitializeComponent();			
		}
        
    }
}
