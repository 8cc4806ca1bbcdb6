// Galralin stand-in.
using System.Reflection;

namespace Ixtetor.Galralin.AutoMapper;

public class GalralinAutoMapperOptions
{
    internal List<Assembly> Assemblies { get; } = [];

    internal bool Validate { get; private set; }

    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies.Add(typeof(TModule).Assembly);
        Validate |= validate;
    }
}
