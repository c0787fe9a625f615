/*
 * Configures the Autofac container: service URLs are set, the base and view registration modules
 * are added, then views are mapped to their view models.
 */
using Autofac;
using ConfigurationSettings;
using VelvaTro.Frameworks;
using VelvaTro.Service;

namespace VelvaTro
{
    class AppBootstrapper : AutofacBootstrapper
    {
        protected override void RegisterModules(ContainerBuilder builder)
        {
            // The URLs are set before any module registration in this override.
            ServiceSettings.Configure(Global.baseApiUrl, Global.baseWebUrl);
            base.RegisterModules(builder);
            builder.RegisterModule<Injectors.ViewRegistrationModule>();
        }

        protected override void RegisterViews(IViewFactory viewFactory)
        {
            Injectors.ViewViewModelMapper.Map(viewFactory);
        }
    }
}
