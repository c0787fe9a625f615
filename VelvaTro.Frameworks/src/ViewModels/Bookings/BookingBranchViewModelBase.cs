using System;
using System.Windows.Input;
using VelvaTro.BO;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// A page about one branch of a booking: its header, address, directions and Contact Us.
    /// </summary>
    public abstract class BookingBranchViewModelBase : BookingViewModelBase
    {
        protected BookingBranchViewModelBase()
        {
            GetDirectionCommand = new Command(() => Device.OpenUri(new Uri("https://maps.google.com/maps?daddr=" + Uri.EscapeDataString(FullAddress))));
            ContactUsCommand = new Command(() => Navigator.SetTabbedMenu(2));
        }

        public abstract BranchBO Location { get; }

        public string HeaderImage => Location.HeaderImage;

        public string FullAddress => Location.FullAddress;

        public ICommand GetDirectionCommand { get; }

        public ICommand ContactUsCommand { get; }
    }
}
