// Galralin stand-in.
using System.Reflection;
using Ixtetor.Galralin.Authorization;

namespace Ixtetor.Galralin.Application.Services;

public class ApplicationServiceProxy : DispatchProxy
{
    private ApplicationService target = null!;

    public static object Create(Type interfaceType, Type serviceType, IServiceProvider provider)
    {
        var proxy = DispatchProxy.Create(interfaceType, typeof(ApplicationServiceProxy));
        var target = (ApplicationService)ActivatorUtilities.CreateInstance(provider, serviceType);
        target.LazyServiceProvider = new LazyServiceProvider(provider);
        ((ApplicationServiceProxy)proxy).target = target;
        return proxy;
    }

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        var map = target.GetType().GetInterfaceMap(targetMethod!.DeclaringType!);
        var method = map.TargetMethods[Array.IndexOf(map.InterfaceMethods, targetMethod)];
        if (method.GetCustomAttribute<AuthorizeAttribute>() is { } authorize && (!new CurrentUser().IsAuthenticated || authorize.Policy != null && !CurrentUser.Principal.HasClaim("Permission", authorize.Policy)))
        {
            throw new GalralinAuthorizationException(null, null, null);
        }

        return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
