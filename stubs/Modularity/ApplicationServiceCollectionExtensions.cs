// Galralin stand-in.
using System.Reflection;

namespace Ixtetor.Galralin.Modularity;

public static class ApplicationServiceCollectionExtensions
{
    public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services)
        where TStartupModule : GalralinModule
    {
        var moduleTypes = new List<Type>();
        LoadModule(typeof(TStartupModule), new ServiceConfigurationContext(services), moduleTypes);

        var types = moduleTypes.Select(type => type.Assembly).Distinct().SelectMany(assembly => assembly.GetTypes());
        foreach (var type in types.Where(type => !type.IsAbstract && type.IsSubclassOf(typeof(ApplicationService))))
        {
            foreach (var face in type.GetInterfaces().Where(face => face.GetInterfaces().Contains(typeof(IApplicationService))))
            {
                services.AddTransient(face, provider => ApplicationServiceProxy.Create(face, type, provider));
            }
        }

        return services;
    }

    private static void LoadModule(Type moduleType, ServiceConfigurationContext context, List<Type> moduleTypes)
    {
        if (moduleTypes.Contains(moduleType))
        {
            return;
        }

        foreach (var dependedType in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(dependsOn => dependsOn.DependedTypes))
        {
            LoadModule(dependedType, context, moduleTypes);
        }

        var module = (GalralinModule)Activator.CreateInstance(moduleType)!;
        module.Context = context;
        module.ConfigureServices(context);
        moduleTypes.Add(moduleType);
    }
}
