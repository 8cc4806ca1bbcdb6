// Galralin stand-in.
using AutoMapper;
using Microsoft.Extensions.Options;

namespace Ixtetor.Galralin.AutoMapper;

public static class GalralinAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        return services.AddSingleton<IMapper>(provider => new Mapper(new MapperConfiguration(
            expression => expression.AddMaps(provider.GetRequiredService<IOptions<GalralinAutoMapperOptions>>().Value.Assemblies))));
    }
}
