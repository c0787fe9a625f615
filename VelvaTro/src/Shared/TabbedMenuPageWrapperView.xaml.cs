/*
 * Builds a page that puts a content view, resolved from the application's Autofac container by the
 * subclass's type, above a tabbed menu pinned to the bottom. The constructor loads the XAML,
 * inserts the resolved view and then sizes both parts. Binding context set on the page is passed
 * on to the inserted view.
 */
using System;
using Autofac;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvaTro.Core.Extensions;
using VelvaTro.Core.Platforms;

namespace VelvaTro.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
   public abstract partial class TabbedMenuPageWrapperView : ContentPage
    {
       /// <summary>
       /// The unscaled height comes from the platform's device info and is scaled later in
       /// DoLayout.
       /// </summary>
       public double TabbedMenuHeight { get; set; } = DependencyService.Get<IDeviceInfo>().TabbedMenuHeight;
       public abstract Type ContentViewType { get;  }
        protected TabbedMenuPageWrapperView()
        {
            InitializeComponent();
            // Runs inside the base constructor, so a subclass's ContentViewType must not rely on
            // that subclass's own constructor having run.
            DoView();
            DoLayout();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Content stays null when ContentViewType is null, because DoView then returns early.
            if (ContentView.Content != null)
            {
                ContentView.Content.BindingContext = BindingContext;
            }
        }

        private void DoLayout()
        {
            var scale = Application.Current.Scale();
            // Scaled in place; the constructor calls DoLayout once, so the factor is applied once.
            TabbedMenuHeight *= scale.Height;
            TabbedMenu.MenuHeight = TabbedMenuHeight;
            var layoutSize = MainLayout.LayoutSize();
            // layoutSize is captured once, so heights stay fixed while width follows MainLayout.
            // Example: a height of 640 and a menu of 50 scaled by 1.2 give content 580 high, with
            // the menu at y 580.
            RelativeLayout.SetBoundsConstraint(ContentView, BoundsConstraint.FromExpression(() => new Rectangle(
                0,
                0,
                MainLayout.Width,
                layoutSize.Height - TabbedMenuHeight), null));
            RelativeLayout.SetBoundsConstraint(TabbedMenu, BoundsConstraint.FromExpression(() => new Rectangle(
                0,
                layoutSize.Height - TabbedMenuHeight,
                MainLayout.Width,
                TabbedMenuHeight), null));
            ForceLayout();
        }

        private void DoView()
        {
            if (ContentViewType == null)
            {
                return;
            }
            // A resolved object that is not a ContentView becomes null through "as" and leads to
            // the exception below.
            var content = Application.Current.GetContainer().Resolve(ContentViewType) as ContentView;
            if (content == null)
            {
                throw new ArgumentException($"Content view root must be of {typeof(ContentView).FullName} type.");
            }
            ContentView.Content = content;
        }
    }
}
