/*
 * Shows a text entry above a list of address buttons that is rebuilt after each edit from an
 * asynchronous search. Text shorter than three characters after trimming empties the list without
 * searching. Longer text resolves IAddressValidationService from the application's container and
 * awaits its results. A result is dropped when the entry text has changed in the meantime, so a
 * slow reply cannot overwrite a newer one.
 */
using System;
using VelvaTro.Core.Extensions;
using VelvaTro.Service;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// An address search: from the third character typed it lists the matches of
    /// IAddressValidationService, and choosing one calls SelectedAction.
    /// </summary>
    public class AddressLookup : ContentView
    {
        private readonly Entry _entry = new Entry();

        private readonly StackLayout _results = new StackLayout();

        public AddressLookup()
        {
            _entry.TextChanged += OnTextChanged;
            Content = new StackLayout
            {
                Children = { _entry, _results }
            };
        }

        public string PlaceholderText
        {
            get => _entry.Placeholder;
            set => _entry.Placeholder = value;
        }

        public Action<AddressDetails> SelectedAction { get; set; }

        private async void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var text = e.NewTextValue ?? string.Empty;
            if (text.Trim().Length < 3)
            {
                _results.Children.Clear();
                return;
            }

            var service = Application.Current.GetContainer().Resolve<IAddressValidationService>();
            var addresses = await service.SearchAsync(text);

            // A newer search has started while this one ran.
            if (_entry.Text != text)
            {
                return;
            }

            _results.Children.Clear();
            foreach (var address in addresses)
            {
                var button = new Button { Text = address.AddressLine1 };
                // Each lambda captures that iteration's own address, so every button passes its
                // own AddressDetails; with SelectedAction null, a tap does nothing.
                button.Clicked += (s, args) => SelectedAction?.Invoke(address);
                _results.Children.Add(button);
            }
        }
    }
}
