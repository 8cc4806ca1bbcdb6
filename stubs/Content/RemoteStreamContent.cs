// Galralin stand-in.
namespace Ixtetor.Galralin.Content;

public class RemoteStreamContent(Stream stream) : IRemoteStreamContent
{
    public Stream GetStream()
    {
        return stream;
    }
}
