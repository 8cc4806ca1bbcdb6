// Galralin stand-in.
using System.Reflection;
using AutoMapper;

namespace Ixtetor.Galralin.AutoMapper;

public class GalralinAutoMapperOptions
{
    internal List<Assembly> Assemblies { get; } = [];

    public void AddMaps<TModule>(bool validate = false)
    {
        Assemblies.Add(typeof(TModule).Assembly);
        if (validate)
        {
            new MapperConfiguration(expression => expression.AddMaps(typeof(TModule).Assembly)).AssertConfigurationIsValid();
        }
    }
}
