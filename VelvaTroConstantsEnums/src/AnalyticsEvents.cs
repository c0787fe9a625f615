/*
 * Builds analytics event names by joining a group's category, the shared click action and a label,
 * separated by underscores. Each group keeps a private Category constant and a nested Click class
 * whose static readonly strings are built once, when that Click class is initialised.
 */
namespace VelvaTro.Constants.Enums
{
    public static class AnalyticsEvents
    {
        /// <summary>
        /// The middle part of every event name, so changing it renames every event in each group.
        /// </summary>
        public const string ActionClick = "Tap / Click";

        public class ShuttleFunctions
        {
            /// <summary>
            /// Private, yet the nested Click class can read it because nested types reach their
            /// enclosing type's private members.
            /// </summary>
            private const string Category = "Shuttle Function";

            public class Click
            {
                /// <summary>
                /// Yields "Shuttle Function_Tap / Click_Shuttle Request".
                /// </summary>
                public static readonly string ShuttleRequest = $"{Category}_{ActionClick}_Shuttle Request";
            }
        }

        public class UserProfile
        {
            private const string Category = "User Profile";

            public class Click
            {
                public static readonly string EditProfileSave = $"{Category}_{ActionClick}_Edit Profile Save";
                public static readonly string EditPhoneAndAddressSave = $"{Category}_{ActionClick}_Edit Phone Address Save";
                public static readonly string EditDriverLicenseSave = $"{Category}_{ActionClick}_Edit Driver License Save";
                public static readonly string EditPaymentSave = $"{Category}_{ActionClick}_Edit Payment Save";
                public static readonly string AddCreditCard = $"{Category}_{ActionClick}_Add Credit Card";
            }
        }

        public class GetDirection
        {
            private const string Category = "Get Direction";

            public class Click
            {
                /// <summary>
                /// A member of Click with the same name as the enclosing GetDirection class, not a
                /// reference to that class.
                /// </summary>
                public static readonly string GetDirection = $"{Category}_{ActionClick}_Get Direction";
            }
        }

        public class MakeNewBooking
        {
            private const string Category = "Make New Booking";

            public class Click
            {
                public static readonly string TopBarButton = $"{Category}_{ActionClick}_Top Bar Button";
                public static readonly string LastCardButton = $"{Category}_{ActionClick}_Last Card Button";
            }
        }
    }
}
