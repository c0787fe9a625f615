/*
 * Tabbed menu page wrapper for starting online check-in; its ContentViewType override names
 * BeginOnlineCheckInContentView.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using VelvaTro.Shared;

namespace VelvaTro.Features.CheckIn
{
	public partial class BeginOnlineCheckInView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType => typeof(BeginOnlineCheckInContentView);

        public BeginOnlineCheckInView()
        {
            // Loads the page's XAML markup.
            InitializeComponent();
        }
	}
}
