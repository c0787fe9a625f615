/*
 * Wrapper page whose override names CheckInCompleteContentView as its content type. Its
 * constructor loads the compiled XAML and then turns off the navigation bar's back button.
 */
using System;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInCompleteView : TabbedMenuPageWrapperView
    {
        /// <summary>
        /// Overrides a member of the TabbedMenuPageWrapperView base and returns a Type rather than
        /// an instance.
        /// </summary>
        public override Type ContentViewType => typeof(CheckInCompleteContentView);


        public CheckInCompleteView()
        {
            InitializeComponent();

            //Hide the back button on this page
            NavigationPage.SetHasBackButton(this, false);
        }
    }
}
