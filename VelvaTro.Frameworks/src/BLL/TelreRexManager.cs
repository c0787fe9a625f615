/*
 * Gives the app one shared set of business managers: Instance is built once, and each manager
 * property is set at construction and never replaced, so callers always reach the same objects.
 */
namespace VelvaTro.BLL
{
    /// <summary>
    /// The business layer's entry: one manager per area.
    /// </summary>
    public class TelreRexManager
    {
        public static TelreRexManager Instance { get; } = new TelreRexManager();

        public UserProfileManager UserProfileManager { get; } = new UserProfileManager();

        public ProfileExtrasManager ProfileExtrasManager { get; } = new ProfileExtrasManager();

        public BookingManager BookingManager { get; } = new BookingManager();

        public ContactManager ContactManager { get; } = new ContactManager();

        public CheckInManager CheckInManager { get; } = new CheckInManager();
    }
}
