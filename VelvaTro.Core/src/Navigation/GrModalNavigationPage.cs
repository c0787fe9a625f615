using Xamarin.Forms;

namespace VelvaTro.Core.Navigation
{
    /// <summary>
    /// PageType.ModalNavigationPage: a navigation page whose root shows no navigation bar.
    /// </summary>
    public class GrModalNavigationPage : GrNavigationPage
    {
        public override Page Create(Page root, params Page[] children)
        {
            NavigationPage.SetHasNavigationBar(root, false);
            return base.Create(root, children);
        }
    }
}
