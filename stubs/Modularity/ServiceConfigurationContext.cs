// Galralin stand-in.
namespace Ixtetor.Galralin.Modularity;

public record ServiceConfigurationContext(IServiceCollection Services);
