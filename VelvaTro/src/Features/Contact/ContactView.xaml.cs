/*
 * Contact tab page that names ContactContentView as its content view type and loads its compiled
 * XAML layout when constructed.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Shared;

namespace VelvaTro.Features.Contact
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactView : TabbedMenuPageWrapperView
    {
        public override Type ContentViewType
        {
            get
            {
                return typeof(ContactContentView);
            }
        }

        public ContactView()
        {
            // Builds the controls declared in the page's XAML, which the XamlCompilation attribute
            // compiles at build time.
            InitializeComponent();
        }
    }
}
