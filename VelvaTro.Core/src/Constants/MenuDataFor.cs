namespace VelvaTro.Core.Constants
{
    /// <summary>
    /// The keys of the IGrMenuData registrations.
    /// </summary>
    public enum MenuDataFor
    {
        FlyoutMenu,
        TabbedMenu,
    }
}
