// Galralin stand-in.
namespace Ixtetor.Galralin.Authorization;

public class GalralinAuthorizationException(string? message, string? code, Exception? innerException)
    : Exception(message ?? code, innerException)
{
    public GalralinAuthorizationException WithData(string name, object value)
    {
        Data[name] = value;
        return this;
    }
}
