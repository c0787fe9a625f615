/*
 * Builds a horizontal tab bar from a keyed menu-data service, with items sorted by Index and one
 * equal-width grid column per item. Each resolved item view reports taps back here. A tap on an
 * unselected item moves the selection and broadcasts the chosen item through MessagingCenter. The
 * items and the selected index are static, so every instance shares them.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Navigation;
using VelvaTro.Core.Controls;
using VelvaTro.Core.Extensions;
using VelvaTro.MessageTypes;

namespace VelvaTro.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedMenuView : StackLayout
    {
        /// <summary>
        /// Resolved once for the type; NavigateTo looks items up by position in this sorted array.
        /// </summary>
        private static GrMenuItem[] _menuItems = ApplicationExt.GetContainer(Application.Current).ResolveKeyed<IGrMenuData>(MenuDataFor.TabbedMenu).Items().OrderBy(x => x.Index).ToArray();
        /// <summary>
        /// Starts at 0, so the first item counts as selected before any tap, and tapping it does
        /// nothing.
        /// </summary>
        private static int _selectedIndex = 0;

        private double _height;
        public double MenuHeight
        {
            get => _height;
            set
            {
                _height = value;
                // Each set replaces the grid's only row with one of the new height.
                UpdateHeight();
            }
        }

        public TabbedMenuView()
        {
            InitializeComponent();

            var container = ApplicationExt.GetContainer(Application.Current);

            foreach (var menuItem in _menuItems)
            {
                var itemView = container.Resolve<TabbedMenuItemView>();
                itemView.OnMenuItemTapped += ItemView_OnMenuItemTapped;
                itemView.HorizontalOptions = LayoutOptions.CenterAndExpand;
                Grid.SetColumn(itemView, menuItem.Index);
                GrdTabbedMenu.Children.Add(itemView);
                itemView.BindingContext = menuItem;
            }

            // Example: three items give three columns of 1/3 star each, so they share the width
            // equally.
            MenuLayout(_menuItems.Length);
        }

        private void UpdateHeight()
        {
            GrdTabbedMenu.RowDefinitions.Clear();
            GrdTabbedMenu.RowDefinitions.Add(new RowDefinition
            {
                Height = MenuHeight,
            });
        }

        private bool isExecuting = false;
        private void ItemView_OnMenuItemTapped(int tappedIndex)
        {
            // Stops re-entrant taps; the finally clears the flag on the early return and on
            // exceptions too.
            if (isExecuting)
                return;

            try
            {
                isExecuting = true;

                if (_selectedIndex == tappedIndex)
                    return;

                NavigateTo(tappedIndex);
            }
            finally
            {
                isExecuting = false;
            }
        }

        private void MenuLayout(int columnsCount)
        {
            UpdateHeight();
            GrdTabbedMenu.ColumnDefinitions.Clear();
            var grColumnWidth = 1f / columnsCount;
            for (int i = 0; i < columnsCount; i++)
            {
                GrdTabbedMenu.ColumnDefinitions.Add(new ColumnDefinition()
                {
                    Width = new GridLength(grColumnWidth, GridUnitType.Star),
                });
            }
        }

        public static void NavigateTo(int index)
        {
            // The old item is cleared before the new one is set.
            _menuItems[_selectedIndex].IsSelected = false;
            var menuItem = _menuItems[index];
            menuItem.IsSelected = true;
            _selectedIndex = index;

            // Subscribers get the newly selected GrMenuItem as the message argument.
            MessagingCenter.Send(new TabbedMenuMessage(), "TabbedMenuItemChanged", menuItem);
        }
    }
}
