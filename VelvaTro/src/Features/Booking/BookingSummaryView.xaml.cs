/*
 * Declares a wrapper page whose only code-behind work is loading its compiled XAML and reporting
 * BookingSummaryContentView as its content type through the ContentViewType override.
 */
using Autofac;
using VelvaTro.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingSummaryView : TabbedMenuPageWrapperView
    {
        public override System.Type ContentViewType => typeof(BookingSummaryContentView);

        public BookingSummaryView()
        {
            InitializeComponent();
        }
    }
}
