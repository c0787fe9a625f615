/*
 * Offers remote commands for a Tesla booking's car as seven buttons, each sending its key with the
 * booking's number and showing the car's answer in State.
 */
using System.Collections.Generic;
using VelvaTro.Graphics;
using Xamarin.Forms;

namespace VelvaTro.Frameworks.ViewModels.Bookings
{
    /// <summary>
    /// Remote commands to a Tesla booking's car; State is what the car last reported.
    /// </summary>
    public class TeslaControlViewModel : BookingViewModelBase
    {
        private string _state;

        public TeslaControlViewModel()
        {
            Commands = new List<SvgButtonViewModel>
            {
                Button(SvgNames.Keys.Lock, "Lock"),
                Button(SvgNames.Keys.Unlock, "Unlock"),
                Button(SvgNames.Keys.FlashLights, "Flash lights"),
                Button(SvgNames.Keys.HonkHorn, "Honk horn"),
                Button(SvgNames.Keys.OpenTrunk, "Open trunk"),
                Button(SvgNames.Keys.CloseTrunk, "Close trunk"),
                Button(SvgNames.Keys.OpenFrunk, "Open frunk"),
            };
        }

        public List<SvgButtonViewModel> Commands { get; }

        public string State
        {
            get => _state;
            // Private, so only a command's answer changes it.
            private set => SetProperty(ref _state, value);
        }

        /// <summary>
        /// The button sends its SvgNames key as the command.
        /// </summary>
        private SvgButtonViewModel Button(string key, string title)
        {
            // Each button captures its own key, so it sends its own command; Booking is read when
            // the button is pressed, not when it is built. IconSource takes the raw key, unlike
            // the booking card's menus, which pass theirs through SvgNames.Blue.
            return new SvgButtonViewModel
            {
                IconSource = key,
                Title = title,
                Command = new Command(async () => await RunAsync(async () => State = (await Manager.SendTeslaCommandAsync(Booking.Number, key)).ToString())),
            };
        }
    }
}
