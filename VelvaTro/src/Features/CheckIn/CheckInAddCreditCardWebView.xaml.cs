/*
 * Tabbed menu page wrapper, with XAML compiled at build time, for the check-in step that adds a
 * credit card.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckInAddCreditCardWebView : TabbedMenuPageWrapperView
    {
        /// <summary>
        /// Names the credit card web view as this page's content type.
        /// </summary>
        public override Type ContentViewType => typeof(CheckInAddCreditCardContentWebView);

        public CheckInAddCreditCardWebView()
        {
            InitializeComponent();
        }
	}
}
