/*
 * Checks two things on the running App. First, every Element type that the view-registration
 * module registers resolves from the App's container. Second, the tab bar switches between its
 * four tab pages. A separate Autofac container is built only to list the registered types; each
 * type is then resolved inside Phone.Act from the container that Application.Current holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.ViewModels.Bookings;
using VelvaTro.Injectors;
using Xamarin.Forms;
using Xunit;

namespace VelvaTro.Tests
{
    /// <summary>
    /// Every registered view builds, and the tab bar switches tabs.
    /// </summary>
    [Collection(PhoneCollection.Name)]
    public sealed class BuildTests
    {
        private readonly PhoneFixture _fixture;

        public BuildTests(PhoneFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void EveryRegisteredViewResolvesAndBuildsItsXaml()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<ViewRegistrationModule>();
            // LimitType is the concrete class that each registration builds; only Xamarin.Forms
            // Element types, meaning pages and views, are kept.
            var viewTypes = builder.Build().ComponentRegistry.Registrations
                .Select(r => r.Activator.LimitType)
                .Where(t => typeof(Element).IsAssignableFrom(t))
                .ToList();
            var built = new List<Type>();

            // Resolving a view builds it, XAML included, so a broken view throws here. The types
            // are collected in registration order for the equality check.
            _fixture.Phone.Act(() => built.AddRange(viewTypes.Select(t => Application.Current.GetContainer().Resolve(t).GetType())));

            // Guards against a module that registers almost nothing, which would let the equality
            // check pass with a near-empty list.
            Assert.True(viewTypes.Count > 90, "views registered: " + viewTypes.Count);
            Assert.Equal(viewTypes, built);
        }

        [Fact]
        public void TappingEachTabShowsThatTabsPage()
        {
            // Starts on the tabbed Bookings page, so the result does not depend on where earlier
            // tests left the phone.
            _fixture.Phone.Act(() => _fixture.Phone.App.SetMainPage<BookingSummaryViewModel>(PageType.Tabbed));
            Assert.StartsWith("[page] BookingSummaryView", _fixture.Phone.Screen());

            // Ends on Bookings, which also checks the return to the first tab.
            foreach (var (tab, page) in new[] { ("GO Play", "GoPlayView"), ("Contact", "ContactView"), ("Profile", "ProfileSummaryView"), ("Bookings", "BookingSummaryView") })
            {
                _fixture.Phone.Tap(tab);
                Assert.StartsWith("[page] " + page, _fixture.Phone.Screen());
            }
        }
    }
}
