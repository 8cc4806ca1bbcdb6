// Galralin stand-in.
namespace Ixtetor.Galralin.Application.Dtos;

public class PagedResultRequestDto
{
    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;
}
