/*
 * Sets up the app: runs the bootstrapper, takes its dependency container, registers a data
 * template and shows the splash screen view model inside a navigation page. Every later change of
 * root screen goes through SetMainPage. It turns view models into views with the resolved view
 * factory and wraps them in a keyed IGrNavigationPage, which it keeps in _mainPage. The
 * constructor then subscribes to MessagingCenter messages, so view models, menus, commands and
 * incoming URLs can change the root page, the detail page or the selected tab without holding a
 * reference to App.
 */
namespace VelvaTro
{
    using System.Linq;

    using VelvaTro.Constants.Enums;
    using VelvaTro.Core.Constants;
    using VelvaTro.Core.DI;
    using VelvaTro.Core.Extensions;
    using VelvaTro.Core.Navigation;
    using VelvaTro.Core.Platforms;
    using VelvaTro.Features.SignIn;
    using VelvaTro.Features.Signup;
    using VelvaTro.Frameworks;
    using VelvaTro.Frameworks.Messages;
    using VelvaTro.Frameworks.ViewModels;
    using VelvaTro.Frameworks.ViewModels.Signup;
    using VelvaTro.Frameworks.ViewModels.SignIn;
    using VelvaTro.Frameworks.ViewServices;
    using VelvaTro.MessageTypes;
    using VelvaTro.Shared;

    using Xamarin.Forms;

    public partial class App : Application
    {
        public static double ScreenWidth;

        public static double ScreenHeight;

        /// <summary>
        /// Wrapper around the current root. Each SetMainPage call replaces it, and the menu
        /// handlers update or inspect it in place.
        /// </summary>
        private IGrNavigationPage _mainPage;

        private readonly IApplicationContainer _container;

        public App()
        {
            // The bootstrapper runs on this instance before GetContainer is called on it.
            new AppBootstrapper().Run(this);

            this._container = this.GetContainer();

            InitializeComponent();
            // The charge-line cell of App.ChargeLineTemplate.cs (one per CatalogueBO), used by the booking details and rental agreement lists.
            this.Resources.Add("ChargeLineTemplate", new DataTemplate(LoadChargeLineTemplate));

            // The splash page is set before any handler subscribes, so _mainPage already holds a
            // wrapper when the first menu message arrives.
            this.SetMainPage<SplashScreenViewModel>(PageType.NavigationPage);

            this.HandleMainPageChanged();

            this.HandleMasterDetailMenuChanged();

            this.HandleTabbedMenuItemChanged();

            this.HandleTabbedMenuIndexChanged();

            this.HandleOpenUrl();
        }

        /// <summary>
        /// A null root model is passed on as a null root view, and null children are passed on as a
        /// null array. Each child model is turned into its own view in the same order. The default
        /// wrapper is the modal navigation page.
        /// </summary>
        public void SetMainPage(IViewModel rootModel, PageType pageType = PageType.ModalNavigationPage, params IViewModel[] children)
        {
            var viewFactory = this._container.Resolve<IViewFactory>();

            var root = rootModel != null ? viewFactory.Resolve<IViewModel>(rootModel) : null;

            var childItems = children?.Select(x => viewFactory.Resolve<IViewModel>(x)).ToArray();            

            // The wrapper is chosen by resolving the container key that equals pageType, so each
            // PageType value needs a keyed registration.
            this._mainPage = this._container.ResolveKeyed<IGrNavigationPage>(pageType);

            this.MainPage = this._mainPage.Create(root, childItems);
        }

        public void SetMainPage<TRootViewModel>(PageType pageType = PageType.ModalNavigationPage, params IViewModel[] children)
            where TRootViewModel : class, IViewModel
        {
            // The root view model comes from the container, so its dependencies are filled there
            // before any child models are added.
            var root = this._container.Resolve<TRootViewModel>();

            this.SetMainPage(root, pageType, children);
        }

        private void HandleMainPageChanged()
        {
            // The trailing null source accepts the message from any IViewModel sender, not just
            // one instance.
            MessagingCenter.Subscribe<IViewModel, NavigationPageChange>(this, "SetMainPage", (sender, pageChange) => 
            {
                this.SetMainPage(pageChange.RootViewModel, pageChange.PageType, pageChange.ChildrenViewModels);
            }, null);
        }

        private void HandleMasterDetailMenuChanged()
        {
            MessagingCenter.Subscribe<HamburgerMenuViewModel, GrMenuItem>(this, "HamburgerMenuItemChanged", (model, item) =>
            {
                if(item != null)
                {
                    // Only the detail page changes; the null first argument leaves the wrapper's
                    // other part to Update. A ViewType that does not resolve to a Page is passed
                    // as null.
                    this._mainPage.Update(null, this._container.Resolve(item.ViewType) as Page);
                }
            }, null);
        }

        private void HandleTabbedMenuItemChanged()
        {
            MessagingCenter.Subscribe<TabbedMenuMessage, GrMenuItem>(this, "TabbedMenuItemChanged", (model, item) =>
            {
                if (item == null)
                {
                    return;
                }

                var rootModel = this._container.Resolve(item.ViewType) as IViewModel;

                var rootView = this._container.Resolve<IViewFactory>().Resolve(rootModel);

                // The page is not rebuilt when the current main page already has the same view
                // type, as when the open tab is tapped again.
                if (this._mainPage.MainPage.GetType() == rootView.GetType())
                {
                    return;
                }

                // Otherwise the whole root is rebuilt with the wrapper type that the menu item
                // names.
                this.SetMainPage(rootModel, item.WrapperType);

            }, null);
        }

        private void HandleOpenUrl()
        {
            MessagingCenter.Subscribe<IApplicationEntry, OpenUrlMessage>(this, MessageKeys.OpenUrl, (app, msg) => 
            {
                // The top page of the current root's navigation stack decides whether the link is
                // handled.
                var page = Application.Current.MainPage.Navigation.NavigationStack.LastOrDefault();

                // Links are ignored while the password reset or email verification screen is
                // already on top, so a repeated link does not replace a flow in progress.
                if(page == null || (page != null && page.GetType().Name != nameof(PasswordResetCView) && page.GetType().Name != nameof(EmailVerificationProcessView)))
                {
                    // "code" takes priority over "token"; when neither key is present the view
                    // model receives an empty code, and without "userId" a null user id.
                    string code = string.Empty;
                    msg.QueryString.TryGetValue("userId", out var userId);

                    if (msg.QueryString.ContainsKey("code"))
                    {
                        code = msg.QueryString["code"];
                    }
                    else if (msg.QueryString.ContainsKey("token"))
                    {
                        code = msg.QueryString["token"];
                    }

                    // Methods not listed here are dropped silently.
                    switch (msg.Method)
                    {
                        case OpenUrlMethod.POST_EmailVerification:
                        case OpenUrlMethod.GET_EmailVerification_Pc:
                            var emailVerificationViewModel = this._container.Resolve<EmailVerificationProcessViewModel>();

                            emailVerificationViewModel.UserId = userId;

                            emailVerificationViewModel.Code = code;

                            // Email verification opens in a plain navigation page, while password
                            // reset opens in a modal one.
                            this.SetMainPage(emailVerificationViewModel, PageType.NavigationPage);

                            break;
                        case OpenUrlMethod.POST_Reset_Pass:
                        case OpenUrlMethod.GET_Reset_Pass_Srp:
                            var passwordResetViewModel = this._container.Resolve<PasswordResetCViewModel>();

                            passwordResetViewModel.UserId = userId;

                            passwordResetViewModel.Code = code;

                            this.SetMainPage(passwordResetViewModel, PageType.ModalNavigationPage);

                            break;
                        case OpenUrlMethod.GET_AplyidRedirectHandler:
                        case OpenUrlMethod.POST_AplyidRedirectHandler:
                            // POST and GET redirects are both re-sent as GET_AplyidRedirectHandler
                            // with the same query string, so listeners only need to handle one
                            // method value.
                            MessagingCenter.Send(new AplyidRedirect(), MessageKeys.AplyidReturn.Success, new OpenUrlMessage
                            {
                                Method = OpenUrlMethod.GET_AplyidRedirectHandler,
                                QueryString = msg.QueryString,
                            });

                            break;
                    }
                }
            });
        }

        private void HandleTabbedMenuIndexChanged()
        {
            MessagingCenter.Subscribe<DefaultViewModelNavigator, int>(this, "SetTabbedMenu", (sender, index) =>
            {
                TabbedMenuView.NavigateTo(index);
            });

            // MessagingCenter matches subscribers by sender type, so the same "SetTabbedMenu" key
            // needs one subscription per sender class. Both switch the static tabbed menu to the
            // given index.
            MessagingCenter.Subscribe<VelvaTro.Frameworks.Commands.WebCallbackRelayCommand, int>(this, "SetTabbedMenu", (sender, index) =>
            {
                TabbedMenuView.NavigateTo(index);
            }, null);
        }
    }
}
