// Galralin stand-in.
namespace Ixtetor.Galralin.Application;

public class GalralinDddApplicationModule : GalralinModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLogging().AddAuthorizationCore();
    }
}
