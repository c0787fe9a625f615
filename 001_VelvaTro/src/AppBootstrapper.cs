using Autofac;
using VelvaTro.Frameworks;

namespace VelvaTro
{
    class AppBootstrapper : AutofacBootstrapper
    {
        protected override void RegisterModules(Autofac.ContainerBuilder builder)
        {
            base.RegisterModules(builder);
            builder.RegisterModule<Injectors.ViewRegistrationModule>();
        }

        protected override void RegisterViews(IViewFactory viewFactory)
        {
            Injectors.ViewViewModelMapper.Map(viewFactory);
        }
    }
}
