using System;
using System.Linq;
using VelvaTro.BLL;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Frameworks.Messages;
using VelvaTro.Frameworks.ViewModels.Tour;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// After the splash, the Bookings tab page when a session is stored, else the tour.
    /// </summary>
    public class SplashScreenViewModel : ViewModelBase
    {
        public override void OnAppearing()
        {
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                // Nothing to do once the app has left the splash (e.g. for a link).
                if (Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault()?.BindingContext == this)
                {
                    Leave();
                }

                return false;
            });
        }

        private void Leave()
        {
            if (TelreRexManager.Instance.UserProfileManager.HasSession)
            {
                Navigator.SetTabbedMenu(0);
                return;
            }

            var container = Application.Current.GetContainer();
            MessagingCenter.Send<IViewModel, NavigationPageChange>(this, "SetMainPage", new NavigationPageChange
            {
                RootViewModel = container.Resolve<Tour1ViewModel>(),
                PageType = PageType.Carousel,
                ChildrenViewModels = new IViewModel[] { container.Resolve<Tour2ViewModel>(), container.Resolve<Tour3ViewModel>(), container.Resolve<Tour4ViewModel>() },
            });
        }
    }
}
