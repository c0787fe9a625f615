using System;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A button that calls the phone number it shows.
    /// </summary>
    public class ButtonPhone : Button
    {
        public ButtonPhone()
        {
            Clicked += OnClicked;
        }

        private void OnClicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Text))
            {
                Device.OpenUri(new Uri("tel:" + Text.Replace(" ", string.Empty)));
            }
        }
    }
}
