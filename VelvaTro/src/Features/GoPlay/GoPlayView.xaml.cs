/*
 * Code-behind for a tabbed menu wrapper page that names GoPlayContentView as its content type and
 * exposes a custom back action.
 */
using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.Extensions;
using VelvaTro.Shared;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.GoPlay
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoPlayView : TabbedMenuPageWrapperView, IWebViewPage
	{
        public override Type ContentViewType => typeof(GoPlayContentView);

        public Action CustomBackAction { get; set; }

		public GoPlayView ()
		{
			InitializeComponent ();

            // The content view is resolved from the application container each time the action
            // runs, so it must be registered by then.
            this.CustomBackAction = () =>
                (Application.Current.GetContainer().Resolve(ContentViewType) as GoPlayContentView).WebViewBackAction();
        }
	}
}
