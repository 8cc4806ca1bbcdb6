// Galralin stand-in.
namespace Ixtetor.Galralin.Application.Dtos;

public class PagedResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; } = [];

    public long TotalCount { get; set; }
}
