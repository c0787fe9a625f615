namespace VelvaTro.BLL
{
    /// <summary>
    /// The business layer's entry: one manager per area.
    /// </summary>
    public class TelreRexManager
    {
        public static TelreRexManager Instance { get; } = new TelreRexManager();

        public UserProfileManager UserProfileManager { get; } = new UserProfileManager();
    }
}
