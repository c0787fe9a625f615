/*
 * Defines a XAML-compiled page that inherits the tabbed menu wrapper and names
 * RetryPreAuthorizeCreditCardContentView as its content view type.
 */
using VelvaTro.Features.CheckIn;
using VelvaTro.Shared;
using System;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetryPreAuthorizeCreditCardView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(RetryPreAuthorizeCreditCardContentView);

        public RetryPreAuthorizeCreditCardView()
        {
            // Builds the page from its XAML markup, which the attribute compiles at build time.
            InitializeComponent();
        }
    }
}
