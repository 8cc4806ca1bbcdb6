// Galralin stand-in.
namespace Ixtetor.Galralin.Application.Services;

public abstract class ApplicationService : IApplicationService
{
    public LazyServiceProvider LazyServiceProvider { get; internal set; } = null!;

    protected CurrentUser CurrentUser { get; } = new();

    protected IAuthorizationService AuthorizationService => LazyServiceProvider.LazyGetRequiredService<IAuthorizationService>();

    protected Type? LocalizationResource { get; set; }

    protected Type? ObjectMapperContext { get; set; }
}
