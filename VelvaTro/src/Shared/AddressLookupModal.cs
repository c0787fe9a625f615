/*
 * Shows a popup where the user searches for an address. Picking a result passes its details to
 * Callback and then closes the popup. The Close button dismisses the popup without calling
 * Callback. Tapping the background does not close the popup.
 */
using System;
using VelvaTro.Core.Controls;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace VelvaTro.Shared
{
    public class AddressLookupModal : Rg.Plugins.Popup.Pages.PopupPage
    {
        /// <summary>
        /// Read only when a selection happens, so it can be set any time after construction. If it
        /// is null, a selection still closes the popup.
        /// </summary>
        public Action<AddressDetails> Callback;
        
        public AddressLookupModal()
        {
            // Background taps are ignored, so the popup can only close through a selection or the
            // Close button.
            CloseWhenBackgroundIsClicked = false;

            var buttonClose = new ResponsiveButton
            {
                Text = "Close",
                Style = (Style)Application.Current.Resources["StyleButtonPrimary"]
            };
            
            buttonClose.Clicked += OnCloseClicked;
            
            var addressLookup = new AddressLookup
            {
                PlaceholderText = "Start typing an address",
                SelectedAction = addressDetails =>
                {
                    Callback?.Invoke(addressDetails);
                    // Callback has already run synchronously before this pop starts. The pop is
                    // not awaited here.
                    PopupNavigation.PopAsync(true);
                }
            };

            Content = new StackLayout
            {
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(10, 0, 10, 0),

                Children =
                {
                    new ResponsiveFrame
                    {
                        Content = new StackLayout
                        {
                            BackgroundColor = Color.White,
                            VerticalOptions = LayoutOptions.Start,
                            Padding = new Thickness(30, 20, 30, 20),
                            
                            Children =
                            {
                                new ResponsiveLabel
                                {
                                    Text = "Find Address",
                                    Style = (Style) Application.Current.Resources["StyleHeading2Inverse"],
                                    Padding = new Thickness(0, 0, 0, 10)
                                },
                                addressLookup,
                                buttonClose
                            }    
                        }
                    }
                }
            };
            
            // Black at 0.4 alpha dims the page underneath. The outer layout is transparent, so the
            // dimming shows around the frame.
            BackgroundColor = new Color(0, 0, 0, .4);
        }

        private async void OnCloseClicked(object sender, EventArgs eventArgs)
        {
            // Cancelling never invokes Callback, so the caller gets no notice that no address was
            // chosen.
            await PopupNavigation.PopAsync(true);
        }
    }
}
