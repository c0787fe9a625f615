using System;
using System.Threading.Tasks;
using VelvaTro.Core.Constants;
using VelvaTro.Frameworks.ViewModels;

namespace VelvaTro.Frameworks.ViewServices
{
    public interface IViewModelNavigator
    {
        /// <summary>Resolves TViewModel, lets setup fill it, and pushes its page.</summary>
        Task<TViewModel> PushAsync<TViewModel>(Action<TViewModel> setup = null)
            where TViewModel : class, IViewModel;

        Task PopAsync();

        Task PopToRootAsync();

        /// <summary>Replaces the main page: sends "SetMainPage" as IViewModel from sender.</summary>
        void SetMainPage<TViewModel>(IViewModel sender, PageType pageType = PageType.ModalNavigationPage, Action<TViewModel> setup = null)
            where TViewModel : class, IViewModel;

        /// <summary>Switches tab: sends "SetTabbedMenu" as DefaultViewModelNavigator.</summary>
        void SetTabbedMenu(int index);
    }
}
