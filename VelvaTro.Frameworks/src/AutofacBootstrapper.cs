/*
 * Builds the app's Autofac container, attaches it to the Application, then asks the subclass to
 * pair views with view models through the container's IViewFactory. The view factory and navigator
 * are singletons, the view models are registered as themselves, and each PageType key maps to one
 * IGrNavigationPage wrapper.
 */
using Autofac;
using VelvaTro.Core.Constants;
using VelvaTro.Core.DI;
using VelvaTro.Core.Extensions;
using VelvaTro.Core.Navigation;
using VelvaTro.Frameworks.ViewModels;
using VelvaTro.Frameworks.ViewServices;
using Xamarin.Forms;

namespace VelvaTro.Frameworks
{
    /// <summary>
    /// Builds the Autofac container of the app, makes it reachable through
    /// ApplicationExt.GetContainer, then lets the app pair its views with view models.
    /// </summary>
    public abstract class AutofacBootstrapper
    {
        public void Run(Application app)
        {
            var builder = new ContainerBuilder();

            RegisterModules(builder);

            var container = builder.Build();

            // SetContainer replaces any container already held for this app, so GetContainer
            // answers only from here on.
            app.SetContainer(new AutofacApplicationContainer(container));

            // Comes after SetContainer, so code run while views are registered can already reach
            // the container.
            RegisterViews(container.Resolve<IViewFactory>());
        }

        protected virtual void RegisterModules(ContainerBuilder builder)
        {
            builder.RegisterType<ViewFactory>().As<IViewFactory>().SingleInstance();

            // Not SingleInstance, so each keyed resolve builds a new wrapper with its own page and
            // MainPage.
            builder.RegisterType<GrNavigationPage>().Keyed<IGrNavigationPage>(PageType.NavigationPage);
            builder.RegisterType<GrModalNavigationPage>().Keyed<IGrNavigationPage>(PageType.ModalNavigationPage);
            builder.RegisterType<GrTabbedPage>().Keyed<IGrNavigationPage>(PageType.Tabbed);
            builder.RegisterType<GrCarouselPage>().Keyed<IGrNavigationPage>(PageType.Carousel);

            builder.RegisterType<DefaultViewModelNavigator>().As<IViewModelNavigator>().SingleInstance();

            var assembly = typeof(AutofacBootstrapper).Assembly;

            // Registered as their own types, per dependency, so each resolve gives a new view
            // model.
            builder.RegisterAssemblyTypes(assembly).AssignableTo<IViewModel>();

            // Nested types are left out: they are the compiler's closures and state machines.
            builder.RegisterAssemblyTypes(assembly)
                .Where(t => t.Namespace == "VelvaTro.Service" && !t.IsNested)
                .AsImplementedInterfaces()
                .SingleInstance();
        }

        protected abstract void RegisterViews(IViewFactory viewFactory);
    }
}
