/*
 * Compiled-XAML page that supplies EditProfileContentView as the content view type for the shared
 * tabbed menu wrapper.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditProfileView : Shared.TabbedMenuPageWrapperView
	{
		public override Type ContentViewType => typeof(EditProfileContentView);

		public EditProfileView ()
		{
			// Loads this page's compiled XAML markup.
			InitializeComponent ();
		}
	}
}
