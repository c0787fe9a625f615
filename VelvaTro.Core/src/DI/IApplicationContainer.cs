/*
 * Resolves services by type, or by type and registration key.
 */
using System;

namespace VelvaTro.Core.DI
{
    public interface IApplicationContainer
    {
        T Resolve<T>();

        object Resolve(Type type);

        T ResolveKeyed<T>(object key);
    }
}
