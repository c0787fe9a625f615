namespace VelvaTro.Core.Constants
{
    /// <summary>
    /// The keys of the IGrNavigationPage wrappers the container holds.
    /// </summary>
    public enum PageType
    {
        NavigationPage,
        ModalNavigationPage,
        Tabbed,
        Carousel,
    }
}
