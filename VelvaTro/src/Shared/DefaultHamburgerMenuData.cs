/*
 * Builds a fixed side-menu list of four entries, added in this order, which all share one icon and
 * all open BookingSummaryView.
 */
using VelvaTro.Core.Navigation;
using VelvaTro.Features.Booking;
using VelvaTro.Frameworks;
using VelvaTro.Frameworks.ViewModels.Bookings;

namespace VelvaTro.Shared
{
    internal class DefaultHamburgerMenuData : GrMenuDataBase
    {
        public DefaultHamburgerMenuData(IViewFactory viewFactory)
        {
            // One icon name is reused for every entry.
            var icon = "user.png";

            Add(new GrMenuItem { Title = "Profiles", IconSource = icon, ViewType = typeof(BookingSummaryView) });
            Add(new GrMenuItem { Title = "My Bookings", IconSource = icon, ViewType = typeof(BookingSummaryView) });
            Add(new GrMenuItem { Title = "Test 1", IconSource = icon, ViewType = typeof(BookingSummaryView) });
            Add(new GrMenuItem { Title = "Test 2", IconSource = icon, ViewType = typeof(BookingSummaryView) });
        }
    }
}
