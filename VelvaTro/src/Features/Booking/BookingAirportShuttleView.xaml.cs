/*
 * The same tabbed-menu wrapper pattern, here naming BookingAirportShuttleContentView as its
 * content type.
 */
using VelvaTro.Shared;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookingAirportShuttleView : TabbedMenuPageWrapperView
	{
        /// <summary>
        /// Returns a Type, not an instance.
        /// </summary>
        public override Type ContentViewType => typeof(BookingAirportShuttleContentView);

		public BookingAirportShuttleView ()
		{
			InitializeComponent ();			
		}
    }
}
