// Galralin stand-in.
namespace Ixtetor.Galralin.Content;

public interface IRemoteStreamContent
{
    Stream GetStream();
}
