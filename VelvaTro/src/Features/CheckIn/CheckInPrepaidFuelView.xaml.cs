/*
 * Tabbed menu page wrapper whose overridden content type is the prepaid fuel content view.
 */
using VelvaTro.Shared;
using System;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    /// <summary>
    /// displays prepaid fuel page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckInPrepaidFuelView : TabbedMenuPageWrapperView
    {
        /// <summary>
        /// Gives the base page a type rather than an instance.
        /// </summary>
        public override Type ContentViewType => typeof(PrepaidFuelContentView);

        public CheckInPrepaidFuelView()
        {
            InitializeComponent();
        }
    }
}
