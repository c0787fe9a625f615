/*
 * Groups response-related enums as nested types, so callers write ResponseEnums.BookingStatus and
 * so on, with each member's integer fixed explicitly.
 */
namespace VelvaTro.Constants.Enums
{
    public static class ResponseEnums
    {
        public enum AccountStatus
        {
            /// <summary>
            /// Zero, so a default or uninitialised field reads as Unknown.
            /// </summary>
            Unknown = 0,
            Active = 1,
            UnVerified = 2
        }

        public enum BookingStatus
        {
            Unknown = 0,
            Confirmed = 1,
            PickedUp = 2
        }

        public enum CardType
        {
            Business = 0,
            Personal = 1
        }

        public enum ResponseType
        {
            Success = 0,
            Fail = 1,
            Warning = 2,
            Empty = 3
        }

        public enum ShuttleRequestStatus
        {
            NotRequested = 0,
            Requested = 1
        }

        public enum TransmissionType
        {
            Unknown = 0,
            Manual = 1,
            Auto = 2
        }
    }
}
