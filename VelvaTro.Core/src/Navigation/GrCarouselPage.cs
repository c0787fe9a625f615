using Xamarin.Forms;

namespace VelvaTro.Core.Navigation
{
    /// <summary>
    /// PageType.Carousel: a CarouselPage of the root then the children (the tour).
    /// </summary>
    public class GrCarouselPage : IGrNavigationPage
    {
        private CarouselPage _carouselPage;

        /// <summary>
        /// The root page, which App compares with a tab's page when a tab is reselected.
        /// </summary>
        public Page MainPage { get; private set; }

        public Page Create(Page root, params Page[] children)
        {
            var carouselPage = new CarouselPage();
            carouselPage.Children.Add((ContentPage)root);
            foreach (var child in children ?? new Page[0])
            {
                carouselPage.Children.Add((ContentPage)child);
            }

            _carouselPage = carouselPage;
            MainPage = root;
            return carouselPage;
        }

        /// <summary>
        /// The detail becomes the last page and is shown; master is not used.
        /// </summary>
        public void Update(Page master, Page detail)
        {
            if (detail is ContentPage page)
            {
                _carouselPage.Children.Add(page);
                _carouselPage.CurrentPage = page;
            }
        }
    }
}
