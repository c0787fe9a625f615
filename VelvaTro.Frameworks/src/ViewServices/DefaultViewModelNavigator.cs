using System;
using System.Threading.Tasks;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.Messages;
using VelvaTro.Frameworks.ViewModels;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewServices
{
    public class DefaultViewModelNavigator : IViewModelNavigator
    {
        /// <summary>
        /// The main page is a navigation page, or for the tour a carousel page, whose current page
        /// carries the navigation.
        /// </summary>
        private static INavigation Navigation
        {
            get
            {
                var mainPage = Application.Current.MainPage;

                if (mainPage is CarouselPage carousel && carousel.CurrentPage != null)
                {
                    return carousel.CurrentPage.Navigation;
                }

                return mainPage.Navigation;
            }
        }

        public async Task<TViewModel> PushAsync<TViewModel>(Action<TViewModel> setup = null)
            where TViewModel : class, IViewModel
        {
            var container = Application.Current.GetContainer();

            var viewModel = container.Resolve<TViewModel>();

            setup?.Invoke(viewModel);

            var page = container.Resolve<IViewFactory>().Resolve(viewModel);

            // Views are singletons: one left on an earlier main page's stack (after a tab or
            // root change) is taken off it, as a page can have one parent only.
            if (page.Parent is NavigationPage)
            {
                page.Parent = null;
            }

            await Navigation.PushAsync(page);

            return viewModel;
        }

        public Task PopAsync()
        {
            return Navigation.PopAsync();
        }

        public Task PopToRootAsync()
        {
            return Navigation.PopToRootAsync();
        }

        public void SetMainPage<TViewModel>(IViewModel sender, PageType pageType = PageType.ModalNavigationPage, Action<TViewModel> setup = null)
            where TViewModel : class, IViewModel
        {
            var viewModel = Application.Current.GetContainer().Resolve<TViewModel>();

            setup?.Invoke(viewModel);

            MessagingCenter.Send<IViewModel, NavigationPageChange>(sender, "SetMainPage", new NavigationPageChange
            {
                RootViewModel = viewModel,
                PageType = pageType,
            });
        }

        public void SetTabbedMenu(int index)
        {
            MessagingCenter.Send<DefaultViewModelNavigator, int>(this, "SetTabbedMenu", index);
        }
    }
}
