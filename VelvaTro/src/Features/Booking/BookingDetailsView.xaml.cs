using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Shared;

namespace VelvaTro.Features.Booking
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookingDetailsView : TabbedMenuPageWrapperView
    {
		public override Type ContentViewType => typeof(BookingDetailsContentView);

        public BookingDetailsView()
        {
            InitializeComponent();
        }
    }
}
