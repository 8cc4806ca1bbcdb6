// Galralin stand-in.
namespace Ixtetor.Galralin.AutoMapper;

public class GalralinAutoMapperModule : GalralinModule
{
}
