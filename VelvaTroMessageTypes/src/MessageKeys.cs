/*
 * Holds string constants used as keys, some at the top level and the rest grouped in nested
 * structs. Most top-level keys take their value from nameof, so each value equals its identifier.
 * Nested keys carry an explicit prefixed value such as AplyidReturn_Success. Because these are
 * const fields, their values are copied into referencing assemblies at compile time, so changing a
 * value requires rebuilding those assemblies.
 */
namespace VelvaTro.MessageTypes
{
	/// <summary>
	/// Static class: it cannot be instantiated and holds only constants and nested structs.
	/// </summary>
	public static class MessageKeys
	{
        /// <summary>
        /// nameof yields the identifier text, so Login's value is "Login". Renaming a constant like
        /// this one therefore silently changes the key string that code comparing keys relies on.
        /// </summary>
        public const string Login = nameof(Login);
        public const string CreditCard = nameof(CreditCard);
        public const string DriverLicense = nameof(DriverLicense);
        public const string UserProfile = nameof(UserProfile);
        public const string UserSettings = nameof(UserSettings);
        public const string Booking = nameof(Booking);
        public const string BookingPayment = nameof(BookingPayment);
        public const string Accessory = nameof(Accessory);
        public const string UserData = nameof(UserData);
		public const string SignOut = nameof(SignOut);
        public const string SignUp = nameof(SignUp);
        /// <summary>
        /// Unlike its neighbours, this value is the literal "Offline" rather than the constant's
        /// name, so renaming DeviceConnectedStatus leaves the key unchanged.
        /// </summary>
        public const string DeviceConnectedStatus = "Offline";
		public const string OpenUrl = nameof(OpenUrl);
        public const string Shuttle = nameof(Shuttle);
        public const string Location = nameof(Location);
		public const string VerifyEmail = nameof(VerifyEmail);
        public const string PickupOrDropOff = nameof(PickupOrDropOff);
        public const string ForgotPassword = nameof(ForgotPassword);
        public const string VerifyForgotPasswordCode = nameof(VerifyForgotPasswordCode);
        public const string ResetPassword = nameof(ResetPassword);
		public const string BranchContactsUpdate = nameof(BranchContactsUpdate);
        public const string BookingSummaryFocusCard = nameof(BookingSummaryFocusCard);
        public const string BookingSummaryCardChanged = nameof(BookingSummaryCardChanged);
        public const string RefreshTokenResult = nameof(RefreshTokenResult);
		public const string CameraCapture = nameof(CameraCapture);
        public const string CheckIn = nameof(CheckIn);
        public const string PreAuthorizCreditCardPassed = nameof(PreAuthorizCreditCardPassed);
        public const string HandleUrl = nameof(HandleUrl);
        public const string DeleteAccountConfirm = nameof(DeleteAccountConfirm);
        public const string DeleteAccount = nameof(DeleteAccount);

        /// <summary>
        /// These nested structs serve only to group constants, and their values are written out in
        /// full. Every nested value contains an underscore and no top-level value does, so the two
        /// groups never share a string.
        /// </summary>
        public struct AplyidReturn {
            public const string Success = "AplyidReturn_Success";
            public const string Cancel = "AplyidReturn_Cancel";
        }

        public struct Notification {
            public const string Authorized = "Notification_Authorized";
            public const string UnAuthorized = "NotificationUnAuthorize_UnAuthorized";
            public const string CheckinReminder = "Notification_CheckinReminder";
        }

        public struct RentalAgreementSignature {
            public const string Clear = "RentalAgreementSignature_Clear";
            public const string Save = "RentalAgreementSignature_Save";
            public const string Completed = "RentalAgreementSignature_Completed";
        }
        public struct SplashScreenAnimation {
            public const string Ending = "SplashScreenAnimation_Ending";
            public const string Ended = "SplashScreenAnimation_Ended";
            public const string Done = "SplashScreenAnimation_Done";
            public const string Init = "SplashScreenAnimation_Init";
        }
    }
}
