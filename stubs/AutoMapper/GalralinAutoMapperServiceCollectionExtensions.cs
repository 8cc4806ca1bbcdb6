// Galralin stand-in.
using AutoMapper;
using Microsoft.Extensions.Options;

namespace Ixtetor.Galralin.AutoMapper;

public static class GalralinAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        return services.AddSingleton(provider =>
        {
            var options = provider.GetRequiredService<IOptions<GalralinAutoMapperOptions>>().Value;
            var configuration = new MapperConfiguration(expression => expression.AddMaps(options.Assemblies));
            if (options.Validate)
            {
                configuration.AssertConfigurationIsValid();
            }

            return configuration.CreateMapper();
        });
    }
}
