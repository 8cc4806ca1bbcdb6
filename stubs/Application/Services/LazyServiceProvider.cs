// Galralin stand-in.
namespace Ixtetor.Galralin.Application.Services;

public class LazyServiceProvider(IServiceProvider provider)
{
    public T LazyGetRequiredService<T>()
        where T : notnull
    {
        return provider.GetRequiredService<T>();
    }
}
