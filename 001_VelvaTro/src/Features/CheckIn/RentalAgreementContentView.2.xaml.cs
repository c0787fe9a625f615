using System;
using VelvaTro.Core.Controls;
using VelvaTro.Frameworks;
using VelvaTro.Messenger;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class RentalAgreementContentView : ContentView
	{
		/// <summary>
		/// Clears the list layout styling once the driver and product forms report they have
		/// loaded.
		/// </summary>
		public RentalAgreementContentView()
		{
			// Injection happens before the subscriptions below, and InitializeComponent is never
			// called here.
			ModuleInjectorManager.Inject (this);

			Main.PingMessenger.Subscribe<EventArgs>(Main.Messages.DriverFormLoaded, (_sender) =>
            { 
                // A null layout means the list is not inside a CssLayout, so the styling is left
                // as it is.
                CssLayout layout = ListDrivers.Parent as CssLayout;

                if (layout != null)
                {
                    layout.Css = string.Empty;
                }
            }, null);

            Main.PingMessenger.Subscribe<EventArgs>(Main.Messages.ProductServicesFormLoaded, (_sender) =>
            {
                CssLayout layout = ListProductServices.Parent as CssLayout;

                if (layout != null)
                {
                    layout.Css = string.Empty;
                }

            }, null);
		}
	}
}
