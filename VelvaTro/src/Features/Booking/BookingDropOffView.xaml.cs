/*
 * Page that loads its XAML layout and names BookingDropOffContentView as its content type for the
 * TabbedMenuPageWrapperView base.
 */
using VelvaTro.Core;
using VelvaTro.Shared;
using System;
using Xamarin.Forms;

namespace VelvaTro.Features.Booking
{
    public partial class BookingDropOffView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(BookingDropOffContentView);

        public BookingDropOffView()
        {
            InitializeComponent();
        }
    }
}
