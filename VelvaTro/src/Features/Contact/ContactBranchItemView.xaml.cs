/*
 * Code-behind for a XAML-compiled CssLayout view whose constructor only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvaTro.Features.Contact
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactBranchItemView : VelvaTro.Core.Controls.CssLayout
    {
        public ContactBranchItemView()
        {
            InitializeComponent();
        }
    }
}
