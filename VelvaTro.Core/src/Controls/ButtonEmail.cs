using System;
using Xamarin.Forms;

namespace VelvaTro.Core.Controls
{
    /// <summary>
    /// A button that writes a mail to the address it shows.
    /// </summary>
    public class ButtonEmail : Button
    {
        public ButtonEmail()
        {
            Clicked += OnClicked;
        }

        private void OnClicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Text))
            {
                Device.OpenUri(new Uri("mailto:" + Text.Trim()));
            }
        }
    }
}
