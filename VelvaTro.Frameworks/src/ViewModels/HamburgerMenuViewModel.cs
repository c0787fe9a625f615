/*
 * Loads the flyout menu items from the app container by key. Whenever an item becomes current, it
 * broadcasts that item so other parts can react.
 */
using System.Collections.Generic;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Core.Navigation;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels
{
    /// <summary>
    /// The flyout menu: choosing an item sends "HamburgerMenuItemChanged".
    /// </summary>
    public class HamburgerMenuViewModel : ViewModelBase
    {
        private GrMenuItem _currentItem;

        public HamburgerMenuViewModel()
        {
            // The items are resolved once, when the view model is built.
            MenuData = Application.Current.GetContainer().ResolveKeyed<IGrMenuData>(MenuDataFor.FlyoutMenu).Items();
        }

        public IEnumerable<GrMenuItem> MenuData { get; }

        public GrMenuItem CurrentItem
        {
            get => _currentItem;
            set
            {
                SetProperty(ref _currentItem, value);

                // Clearing the selection to null still raises the property change but sends no
                // message.
                if (value != null)
                {
                    MessagingCenter.Send<HamburgerMenuViewModel, GrMenuItem>(this, "HamburgerMenuItemChanged", value);
                }
            }
        }
    }
}
