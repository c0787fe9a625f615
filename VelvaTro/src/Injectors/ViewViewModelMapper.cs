/*
 * Pairs each view-model type with the view type that displays it, by calling Register on the
 * supplied IViewFactory once per screen or control. Map keeps no state of its own; all pairings
 * live in the factory and exist only after Map has run. Every view named here is also registered
 * with Autofac in ViewRegistrationModule. That registration decides whether the view handed out is
 * shared or created anew.
 */
using VelvaTro.Core.Controls;
using VelvaTro.Features.Booking;
using VelvaTro.Features.CheckIn;
using VelvaTro.Features.Contact;
using VelvaTro.Features.GoPlay;
using VelvaTro.Features.Profile;
using VelvaTro.Features.Signup;
using VelvaTro.Features.SignupExtra;
using VelvaTro.Features.SignIn;
using VelvaTro.Features.Tour;
using VelvaTro.Frameworks;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.Frameworks.ViewModels.Bookings;
using VelvaTro.Frameworks.ViewModels.CheckIn;
using VelvaTro.Frameworks.ViewModels.GoPlay;
using VelvaTro.Frameworks.ViewModels.Profile;
using VelvaTro.Frameworks.ViewModels.Signup;
using VelvaTro.Frameworks.ViewModels.SignupExtra;
using VelvaTro.Frameworks.ViewModels.SignIn;
using VelvaTro.Frameworks.ViewModels.Tour;
using VelvaTro.Shared;
using ContactViewModel = VelvaTro.Frameworks.ViewModels.Contact.ContactViewModel;
using ProfileSummaryViewModel = VelvaTro.Frameworks.ViewModels.Profile.ProfileSummaryViewModel;

namespace VelvaTro.Injectors
{
    /// <summary>
    /// Holds no fields; everything Map does is recorded in the IViewFactory passed to it.
    /// </summary>
    public static class ViewViewModelMapper
    {
        /// <summary>
        /// Type arguments run view model first, then view.
        /// </summary>
        public static void Map(IViewFactory viewFactory)
        {
            viewFactory.Register<HamburgerMenuViewModel, HamburgerMenuView>();
            viewFactory.Register<SvgButtonViewModel, SvgButton>();
            viewFactory.Register<SplashScreenViewModel, SplashScreen>();
            viewFactory.Register<CameraViewModel, Camera>();

            viewFactory.Register<FirstLastNameViewModel, FirstLastNameView>();
            viewFactory.Register<EmailPasswordViewModel, EmailPasswordView>();
            viewFactory.Register<DoneViewModel, DoneView>();
            viewFactory.Register<EmailVerificationViewModel, EmailVerificationView>();
            viewFactory.Register<EmailVerificationProcessViewModel, EmailVerificationProcessView>();

            // These two view models are qualified with Frameworks.ViewModels so the name binds to
            // the types in that namespace. An unqualified name would fail to compile if two
            // imported namespaces both declared it.
            viewFactory.Register<Frameworks.ViewModels.DriverLicenseDetailsViewModel, DriverLicenseDetailsView>();
            viewFactory.Register<CreditCardDetailsViewModel, CreditCardDetailsView>();
            viewFactory.Register<Frameworks.ViewModels.PhoneAddressDetailsViewModel, PhoneAddressDetailsView>();
            viewFactory.Register<CongratsViewModel, CongratsView>();

            viewFactory.Register<BookingSummaryViewModel, BookingSummaryView>();
            viewFactory.Register<BookingSummaryCardViewModel, BookingSummaryCardView>();
            viewFactory.Register<BookingNewCardViewModel, BookingNewCardView>();

            viewFactory.Register<BookingDetailsViewModel, BookingDetailsView>();

            viewFactory.Register<BookingAirportShuttleViewModel, BookingAirportShuttleView>();
            viewFactory.Register<BookingAirportShuttleMapViewModel, BookingAirportShuttleMapView>();

            viewFactory.Register<MakeNewBookingViewModel, MakeNewBookingView>();

            viewFactory.Register<OnlineCheckInViewModel, OnlineCheckInView>();

            viewFactory.Register<BookingAirportShuttleUnavailableViewModel, BookingAirportShuttleUnavailableView>();

            viewFactory.Register<BookingPickUpViewModel, BookingPickUpView>();

            viewFactory.Register<BookingDropOffViewModel, BookingDropOffView>();

            viewFactory.Register<AddExistingBookingViewModel, AddExistingBookingView>();

            viewFactory.Register<TeslaControlViewModel, TeslaControlView>();

            viewFactory.Register<BeginOnlineCheckInViewModel, BeginOnlineCheckInView>();
            // Qualified to the CheckIn view-model namespace and paired with
            // CheckInHirerDetailsView, not with the HirerDetailsContentView registered beside it.
            viewFactory.Register<Frameworks.ViewModels.CheckIn.HirerDetailsViewModel, CheckInHirerDetailsView>();

            // Check-in view-model names often drop the CheckIn prefix their views carry, as
            // DriverLicenseViewModel does with CheckInDriverLicenseView. Find a pairing by the
            // view-model type rather than by guessing from the view name.
            viewFactory.Register<DriverLicenseViewModel, CheckInDriverLicenseView>();

            viewFactory.Register<VehicleUpgradeViewModel, CheckInVehicleUpgradeView>();

            viewFactory.Register<PrepaidFuelViewModel, CheckInPrepaidFuelView>();

            viewFactory.Register<InsuranceViewModel, CheckInInsuranceView>();

            viewFactory.Register<CheckInAddCreditCardViewModel, CheckInAddCreditCardWebView>();

            viewFactory.Register<RentalAgreementViewModel, CheckInRentalAgreementView>();

            viewFactory.Register<SignRentalAgreementViewModel, CheckInSignRentalAgreementView>();
            viewFactory.Register<RentalAgreementSignatureViewModel, RentalAgreementSignatureView>();

            viewFactory.Register<PaymentViewModel, CheckInPaymentView>();

            viewFactory.Register<CheckInCompleteViewModel, CheckInCompleteView>();

            viewFactory.Register<ListDriverLicenseViewModel, CheckInListDriverLicenseView>();

            // CheckInCreditCardViewModel is shown by the pre-authorize view, while the retry step
            // has its own view model and view.
            viewFactory.Register<CheckInCreditCardViewModel, CheckInPreAuthorizeCreditCardView>();
            viewFactory.Register<RetryPreAuthorizeCreditCardViewModel, RetryPreAuthorizeCreditCardView>();

            viewFactory.Register<SummaryOfKeyTermsViewModel, SummaryOfKeyTermsView>();

            viewFactory.Register<GoPlayViewModel, GoPlayView>();

            // ContactViewModel is the alias declared at the top, so it means the type in
            // Frameworks.ViewModels.Contact whatever the other imported namespaces hold.
            // ProfileSummaryViewModel on the next pairing is aliased the same way.
            viewFactory.Register<ContactViewModel, ContactView>();
            
            viewFactory.Register<ProfileSummaryViewModel, ProfileSummaryView>();
            viewFactory.Register<ChangePasswordViewModel, ChangePasswordView>();
            // PasswordResetAViewModel is paired among the profile screens, while
            // PasswordResetCViewModel is paired beside sign-in at the end.
            viewFactory.Register<PasswordResetAViewModel, PasswordResetAView>();

            viewFactory.Register<EditProfileViewModel, EditProfileView>();

            viewFactory.Register<EditPhoneAddressViewModel, EditPhoneAddressView>();
            viewFactory.Register<EditDriverLicenseViewModel, EditDriverLicenseView>();
            viewFactory.Register<EditCreditCardViewModel, EditCreditCardView>();

            // Each tour page has its own view-model type, so adding a page takes a pairing here
            // and a registration in ViewRegistrationModule.
            viewFactory.Register<Tour1ViewModel, Tour1View>();
            viewFactory.Register<Tour2ViewModel, Tour2View>();
            viewFactory.Register<Tour3ViewModel, Tour3View>();
            viewFactory.Register<Tour4ViewModel, Tour4View>();

            viewFactory.Register<SignInViewModel, SignInView>();
            viewFactory.Register<PasswordResetCViewModel, PasswordResetCView>();
        }
    }
}
