using Xamarin.Forms;

namespace VelvaTro.Core.Navigation
{
    /// <summary>
    /// Wraps the pages the app shows as its main page; one implementation per PageType.
    /// </summary>
    public interface IGrNavigationPage
    {
        Page MainPage { get; }

        Page Create(Page root, params Page[] children);

        void Update(Page master, Page detail);
    }
}
