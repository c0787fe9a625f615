/*
 * Wrapper page built like CheckInCompleteView but naming CheckInCreditCardContentView as its
 * content type; it leaves the default back button in place.
 */
using System;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInCreditCardView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(CheckInCreditCardContentView);

        public CheckInCreditCardView()
        {
            InitializeComponent();
        }
    }
}
