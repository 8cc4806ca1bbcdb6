// Galralin stand-in.
namespace Ixtetor.Galralin.Modularity;

public abstract class GalralinModule
{
    internal ServiceConfigurationContext Context { get; set; } = null!;

    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void Configure<TOptions>(Action<TOptions> configureOptions)
        where TOptions : class
    {
        Context.Services.Configure(configureOptions);
    }
}
