using Xamarin.Forms;

namespace VelvaTro.Core.Navigation
{
    /// <summary>
    /// PageType.NavigationPage: a NavigationPage with the root at the bottom and the children
    /// pushed over it in order.
    /// </summary>
    public class GrNavigationPage : IGrNavigationPage
    {
        private NavigationPage _navigationPage;

        /// <summary>
        /// The root page, which App compares with a tab's page when a tab is reselected.
        /// </summary>
        public Page MainPage { get; private set; }

        public virtual Page Create(Page root, params Page[] children)
        {
            var navigationPage = new NavigationPage(root);
            foreach (var child in children ?? new Page[0])
            {
                navigationPage.PushAsync(child, false);
            }

            _navigationPage = navigationPage;
            MainPage = root;
            return navigationPage;
        }

        /// <summary>
        /// There is no flyout here, so the detail is pushed; master is not used.
        /// </summary>
        public void Update(Page master, Page detail)
        {
            if (detail != null)
            {
                _navigationPage.PushAsync(detail);
            }
        }
    }
}
