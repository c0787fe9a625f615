/*
 * Adapts a built Autofac container to IApplicationContainer by passing each resolve call straight
 * through, so Autofac's resolution errors surface unchanged.
 */
using System;
using Autofac;

namespace VelvaTro.Core.DI
{
    public class AutofacApplicationContainer : IApplicationContainer
    {
        private readonly IContainer _container;

        public AutofacApplicationContainer(IContainer container)
        {
            _container = container;
        }

        public T Resolve<T>() => _container.Resolve<T>();

        public object Resolve(Type type) => _container.Resolve(type);

        public T ResolveKeyed<T>(object key) => _container.ResolveKeyed<T>(key);
    }
}
