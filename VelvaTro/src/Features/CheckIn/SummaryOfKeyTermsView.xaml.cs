/*
 * A page built on the tabbed menu wrapper whose only behaviour is to name
 * SummaryOfKeyTermsContentView as its content type through the ContentViewType override.
 */
using System;
using VelvaTro.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.CheckIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SummaryOfKeyTermsView : TabbedMenuPageWrapperView
    {
        public SummaryOfKeyTermsView()
        {
            // Loads this page's XAML, which the XamlCompilation attribute compiles at build time.
            InitializeComponent();
        }

        public override Type ContentViewType
        {
            get
            {
                return typeof(SummaryOfKeyTermsContentView);
            }
        }
    }
}
