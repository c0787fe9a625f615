/*
 * Builds the fixed menu of four tabs, Bookings, GO Play, Contact and Profile, by adding items in
 * index order to the base collection; each item ties a title and a pair of icon names to a view
 * model type and marks it as a tabbed page.
 */
using VelvaTro.Core.Constants;
using VelvaTro.Core.Navigation;
using VelvaTro.Frameworks.ViewModels.Bookings;
using VelvaTro.Frameworks.ViewModels.GoPlay;
using VelvaTro.Frameworks.ViewModels.Contact;
using VelvaTro.Frameworks.ViewModels.Profile;
using PageType = VelvaTro.Core.Constants.PageType;
using VelvaTro.Graphics;

namespace VelvaTro.Shared
{
    /// <summary>
    /// All items are added in the constructor, so every instance holds the same four entries in the
    /// same order.
    /// </summary>
    internal class DefaultTabbedMenuData : GrMenuDataBase
    {
        /// <summary>
        /// Index sets tab order and should match the order items are added; each tab names a view
        /// model type and shows the grey icon normally and the pink one when active.
        /// </summary>
        public DefaultTabbedMenuData()
        {
            // Only this item sets IsSelected, so Bookings is the one marked selected once the menu
            // is built.
            Add(new GrMenuItem
            {
                Index = 0,
                Title = "Bookings",
                IconSource = SvgNames.Grey(SvgNames.Keys.Car),
                IconSourceActive = SvgNames.Pink(SvgNames.Keys.Car),
                ViewType = typeof(BookingSummaryViewModel),
                WrapperType = PageType.Tabbed,
                IsSelected = true
            });

            Add(new GrMenuItem
            {
                Index = 1,
                Title = "GO Play",
                IconSource = SvgNames.Grey(SvgNames.Keys.Maps),
                IconSourceActive = SvgNames.Pink(SvgNames.Keys.Maps),
                ViewType = typeof(GoPlayViewModel),
                WrapperType = PageType.Tabbed
            });

            // Both icon names come from the same key, so a tab's grey and pink icons always show
            // the same picture.
            Add(new GrMenuItem
            {
                Index = 2,
                Title = "Contact",
                IconSource = SvgNames.Grey(SvgNames.Keys.ChatBubble),
                IconSourceActive = SvgNames.Pink(SvgNames.Keys.ChatBubble),
                ViewType = typeof(ContactViewModel),
                WrapperType = PageType.Tabbed
            });

            // A tab added after this one would take Index 4, keeping indices in step with the
            // order of the Add calls.
            Add(new GrMenuItem
            {
                Index = 3,
                Title = "Profile",
                IconSource = SvgNames.Grey(SvgNames.Keys.ProfileMale),
                IconSourceActive = SvgNames.Pink(SvgNames.Keys.ProfileMale),
                ViewType = typeof(ProfileSummaryViewModel),
                WrapperType = PageType.Tabbed
            });
        }
    }
}
