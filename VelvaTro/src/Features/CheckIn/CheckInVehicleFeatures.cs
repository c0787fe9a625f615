/*
 * Shows a list of vehicle feature strings in a popup over a dimmed page, under a heading and above
 * a Close button. The constructor builds the whole view once from the given list. Tapping a row
 * clears the selection, and the popup closes when the background is tapped or the button pops it
 * off the popup stack.
 */
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace VelvaTro.Features.CheckIn
{
    public class CheckInVehicleFeatures : PopupPage
    {
        public CheckInVehicleFeatures(List<string> features)
        {
            CloseWhenBackgroundIsClicked = true;
            // Both style lookups read application resources by key, so the constructor fails if
            // either key is missing.
            var closeButton = new Core.Controls.ResponsiveButton()
                                {
                                    Text = "Close",
                                    Style = (Style)Application.Current.Resources["StyleButtonPrimary"]
                                };
            closeButton.Clicked += OnCloseClicked;

            var template = new DataTemplate(typeof(TextCell));
            template.SetValue(TextCell.TextColorProperty, Color.FromHex("#333333"));
            // The "." path binds each cell's text to the item itself, because the items are plain
            // strings.
            template.SetBinding(TextCell.TextProperty,new Binding("."));

            // A plain List raises no change notifications, so edits made to it after construction
            // do not update the rows.
            var featuresList = new ListView 
                               {
                                ItemsSource = features,
                                SeparatorVisibility = SeparatorVisibility.None, 
                                RowHeight = 20, 
                                ItemTemplate = template
                               };
            // Setting SelectedItem back to null stops a tapped row from staying highlighted.
            featuresList.ItemTapped += (sender, e) => {
                if (e.Item == null) return;
                var view = sender as ListView;
                if(view != null)
                    view.SelectedItem = null;
            };                   

            Content = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                Children =
                {
                    new Core.Controls.ResponsiveFrame
                    {
                        OutlineColor = Color.FromHex("#e21266"),
                        Content = new StackLayout()
                        {
                            BackgroundColor = Color.White,
                            Children =
                            {
                                new Core.Controls.ResponsiveLabel
                                {
                                    Text = "Vehicle features",
                                     Style = (Style)Application.Current.Resources["StyleHeading2Inverse"]
                                },
                                featuresList,
                                closeButton
                            },
                            VerticalOptions = LayoutOptions.Center,
                            Padding = new Thickness(30,20,30,20)
                        }
                    }
                },
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(30, 0, 30, 0),
                HeightRequest = 600
            };
            // Black at 0.4 alpha dims the page behind the popup.
            BackgroundColor = new Color(0, 0, 0, 0.4);
        }

        /// <summary>
        /// Declared async void because event handlers must return void.
        /// </summary>
        async void OnCloseClicked(object sender, EventArgs eventArgs)
        {
            await Rg.Plugins.Popup.Services.PopupNavigation.PopAsync();
        }
    }
}
