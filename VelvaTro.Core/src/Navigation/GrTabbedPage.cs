namespace VelvaTro.Core.Navigation
{
    /// <summary>
    /// PageType.Tabbed: a navigation page whose root is a tab page; the tab bar is drawn inside
    /// those pages (TabbedMenuPageWrapperView), so nothing more is needed here.
    /// </summary>
    public class GrTabbedPage : GrNavigationPage
    {
    }
}
