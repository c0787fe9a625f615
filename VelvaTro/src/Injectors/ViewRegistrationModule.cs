/*
 * Builds the Autofac registrations for the app's screens, content views and controls, plus two
 * keyed menu-data providers. Every type is registered as itself, so it is resolved by its concrete
 * type. Most screens are SingleInstance, so the container hands out one shared object for its
 * whole lifetime. The few without that call get a fresh object on every resolve. Each view that
 * ViewViewModelMapper pairs with a view model also appears here, so a new screen needs an entry in
 * both places.
 */
using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Controls;
using VelvaTro.Core.Navigation;
using VelvaTro.Features.Booking;
using VelvaTro.Features.CheckIn;
using VelvaTro.Features.Contact;
using VelvaTro.Features.GoPlay;
using VelvaTro.Features.Profile;
using VelvaTro.Features.Signup;
using VelvaTro.Features.SignupExtra;
using VelvaTro.Features.SignIn;
using VelvaTro.Features.Tour;
using VelvaTro.Shared;
using VelvaTro.Shared.Forms;

namespace VelvaTro.Injectors
{
    /// <summary>
    /// Autofac module whose registrations are added when it is registered on a ContainerBuilder,
    /// and take effect once that builder builds the container.
    /// </summary>
    public class ViewRegistrationModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // No SingleInstance here, so each resolve creates a new TabbedMenuItemView and several
            // can exist side by side. The singleton views below are reused instead, keeping
            // whatever state they held the last time they were shown.
            builder.RegisterType<TabbedMenuItemView>();
            // The hamburger menu and the three shared content views are singletons, so every
            // consumer that resolves one of them gets the same object.
            builder.RegisterType<HamburgerMenuView>().SingleInstance();
            builder.RegisterType<PhoneAddressContentView>().SingleInstance();
            builder.RegisterType<DriverLicenseContentView>().SingleInstance();
            builder.RegisterType<CreditCardContentView>().SingleInstance();
            // SvgButton, Camera and SplashScreen are per-dependency even though
            // ViewViewModelMapper pairs each with a view model, so every request builds a new
            // view.
            builder.RegisterType<SvgButton>();
            builder.RegisterType<Camera>();
            builder.RegisterType<SplashScreen>();

            // Signup screens are singletons: returning to one gives back the object created the
            // first time, with whatever it held then.
            builder.RegisterType<FirstLastNameView>().SingleInstance();
            builder.RegisterType<EmailPasswordView>().SingleInstance();
            builder.RegisterType<DoneView>().SingleInstance();
            builder.RegisterType<EmailVerificationView>().SingleInstance();
            builder.RegisterType<EmailVerificationProcessView>().SingleInstance();

            builder.RegisterType<DriverLicenseDetailsView>().SingleInstance();
            builder.RegisterType<CreditCardDetailsView>().SingleInstance();
            builder.RegisterType<PhoneAddressDetailsView>().SingleInstance();
            builder.RegisterType<CongratsView>().SingleInstance();

            builder.RegisterType<BookingSummaryView>().SingleInstance();
            // Content views such as this one have no view-model pairing in ViewViewModelMapper;
            // only the outer view types are mapped there.
            builder.RegisterType<BookingSummaryContentView>().SingleInstance();
            // Unlike the booking views around it, BookingSummaryCardView is per-dependency, so
            // each resolve yields a separate card.
            builder.RegisterType<BookingSummaryCardView>();
            builder.RegisterType<BookingNewCardView>().SingleInstance();

            builder.RegisterType<BookingDetailsView>().SingleInstance();
            builder.RegisterType<BookingDetailsContentView>().SingleInstance();

            builder.RegisterType<BookingAirportShuttleView>().SingleInstance();
            builder.RegisterType<BookingAirportShuttleContentView>().SingleInstance();
            builder.RegisterType<BookingAirportShuttleMapView>().SingleInstance();
            builder.RegisterType<BookingAirportShuttleMapContentView>().SingleInstance();

            builder.RegisterType<MakeNewBookingView>().SingleInstance();
            builder.RegisterType<MakeNewBookingContentView>().SingleInstance();

            builder.RegisterType<OnlineCheckInView>().SingleInstance();
            builder.RegisterType<OnlineCheckInContentView>().SingleInstance();

            builder.RegisterType<BookingAirportShuttleUnavailableView>().SingleInstance();
            builder.RegisterType<BookingAirportShuttleUnavailableContentView>().SingleInstance();

            builder.RegisterType<BookingPickUpView>().SingleInstance();
            builder.RegisterType<BookingPickUpContentView>().SingleInstance();

            builder.RegisterType<BookingDropOffView>().SingleInstance();
            builder.RegisterType<BookingDropOffContentView>().SingleInstance();

            builder.RegisterType<RentalAgreementSignatureView>().SingleInstance();
            builder.RegisterType<RentalAgreementSignatureContentView>().SingleInstance();

            builder.RegisterType<CheckInCompleteView>().SingleInstance();
            builder.RegisterType<CheckInCompleteContentView>().SingleInstance();

            builder.RegisterType<SummaryOfKeyTermsView>().SingleInstance();
            builder.RegisterType<SummaryOfKeyTermsContentView>().SingleInstance();

            builder.RegisterType<AddExistingBookingView>().SingleInstance();
            builder.RegisterType<AddExistingBookingContentView>().SingleInstance();

            builder.RegisterType<TeslaControlView>().SingleInstance();
            builder.RegisterType<TeslaControlContentView>().SingleInstance();

            builder.RegisterType<BeginOnlineCheckInView>().SingleInstance();
            builder.RegisterType<BeginOnlineCheckInContentView>().SingleInstance();
            // HirerDetailsContentView drops the CheckIn prefix its outer view carries;
            // ViewViewModelMapper maps the hirer view model to CheckInHirerDetailsView, not to
            // this content view.
            builder.RegisterType<CheckInHirerDetailsView>().SingleInstance();
            builder.RegisterType<HirerDetailsContentView>().SingleInstance();

            builder.RegisterType<CheckInDriverLicenseView>().SingleInstance();
            builder.RegisterType<CheckInDriverLicenseContentView>().SingleInstance();

            builder.RegisterType<CheckInVehicleUpgradeView>().SingleInstance();
            builder.RegisterType<VehicleUpgradeContentView>().SingleInstance();

            builder.RegisterType<CheckInPrepaidFuelView>().SingleInstance();
            builder.RegisterType<PrepaidFuelContentView>().SingleInstance();

            builder.RegisterType<CheckInInsuranceView>().SingleInstance();
            builder.RegisterType<InsuranceContentView>().SingleInstance();

            builder.RegisterType<CheckInAddCreditCardWebView>().SingleInstance();
            builder.RegisterType<CheckInAddCreditCardContentWebView>().SingleInstance();

            builder.RegisterType<CheckInRentalAgreementView>().SingleInstance();
            builder.RegisterType<RentalAgreementContentView>().SingleInstance();

            builder.RegisterType<CheckInSignRentalAgreementView>().SingleInstance();
            builder.RegisterType<CheckInSignRentalAgreementContentView>().SingleInstance();

            builder.RegisterType<CheckInPaymentView>().SingleInstance();
            builder.RegisterType<CheckInPaymentContentView>().SingleInstance();

            builder.RegisterType<CheckInListDriverLicenseView>().SingleInstance();
            builder.RegisterType<CheckInListDriverLicenseContentView>().SingleInstance();

            builder.RegisterType<CheckInPreAuthorizeCreditCardView>().SingleInstance();
            builder.RegisterType<CheckInPreAuthorizeCreditCardContentView>().SingleInstance();
            builder.RegisterType<RetryPreAuthorizeCreditCardView>().SingleInstance();
            builder.RegisterType<RetryPreAuthorizeCreditCardContentView>().SingleInstance();

            builder.RegisterType<GoPlayView>().SingleInstance();
            builder.RegisterType<GoPlayContentView>().SingleInstance();

            builder.RegisterType<ContactView>().SingleInstance();
            builder.RegisterType<ContactContentView>().SingleInstance();
            // ContactBranchItemView is per-dependency, so each resolve gives a separate item view.
            // It also has no pairing in ViewViewModelMapper.
            builder.RegisterType<ContactBranchItemView>();

            builder.RegisterType<ProfileSummaryView>().SingleInstance();
            builder.RegisterType<ProfileSummaryContentView>().SingleInstance();
            builder.RegisterType<ChangePasswordView>().SingleInstance();
            builder.RegisterType<ChangePasswordContentView>().SingleInstance();

            builder.RegisterType<EditProfileView>().SingleInstance();
            builder.RegisterType<EditProfileContentView>().SingleInstance();

            builder.RegisterType<EditPhoneAddressView>().SingleInstance();
            builder.RegisterType<EditDriverLicenseView>().SingleInstance();
            builder.RegisterType<EditCreditCardView>().SingleInstance();

            builder.RegisterType<Tour1View>().SingleInstance();
            builder.RegisterType<Tour2View>().SingleInstance();
            builder.RegisterType<Tour3View>().SingleInstance();
            builder.RegisterType<Tour4View>().SingleInstance();

            builder.RegisterType<SignInView>().SingleInstance();
            builder.RegisterType<PasswordResetAView>().SingleInstance();
            builder.RegisterType<PasswordResetCView>().SingleInstance();

            // Both menu-data classes are registered under IGrMenuData with a MenuDataFor key
            // rather than as themselves. They are therefore obtained through
            // ResolveKeyed<IGrMenuData>(MenuDataFor.FlyoutMenu) or an IIndex<MenuDataFor,
            // IGrMenuData> lookup. Resolving unkeyed IGrMenuData, or DefaultHamburgerMenuData by
            // its own type, finds neither registration.
            builder.RegisterType<DefaultHamburgerMenuData>().Keyed<IGrMenuData>(MenuDataFor.FlyoutMenu).SingleInstance();
            // Same scheme under the MenuDataFor.TabbedMenu key, one shared instance per key.
            builder.RegisterType<DefaultTabbedMenuData>().Keyed<IGrMenuData>(MenuDataFor.TabbedMenu).SingleInstance();
        }
    }
}
