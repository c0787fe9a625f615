/*
 * Code-behind for a tabbed menu wrapper page that names PhoneAddressContentView as its content
 * type and builds itself from its XAML.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Core;



namespace VelvaTro
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditPhoneAddressView : VelvaTro.Shared.TabbedMenuPageWrapperView
	{
		public override Type ContentViewType => typeof(Shared.Forms.PhoneAddressContentView);


		public EditPhoneAddressView()
		{
			InitializeComponent();
		}
	}

}
