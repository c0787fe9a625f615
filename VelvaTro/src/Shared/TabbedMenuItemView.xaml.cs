/*
 * A stack layout that raises OnMenuItemTapped with its bound GrMenuItem's Index whenever it is
 * tapped; the constructor attaches the tap gesture, and each binding-context change refreshes the
 * cached item that the tap reads.
 */
using System;
using VelvaTro.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedMenuItemView : StackLayout
    {
        public delegate void MenuItemTappedHandler(int tappedIndex);

        public event MenuItemTappedHandler OnMenuItemTapped;
        
        GrMenuItem _menuItem;
        
        public TabbedMenuItemView()
        {
            InitializeComponent();
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // Reads the item cached at tap time, so it reports the current binding's
                    // index.
                    OnMenuItemTapped?.Invoke(_menuItem.Index);
                })
            });
        }
        
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // The as cast yields null for any non-GrMenuItem context.
            _menuItem = BindingContext as GrMenuItem;
        }
    }
}
