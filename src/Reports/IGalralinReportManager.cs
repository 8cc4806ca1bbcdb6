/*
 * Storage contract for reports and their content, covering grouped and paged listing, lookup by
 * name and permission lookup by provider type name. In GalralinReportManager, FindAsync gives null
 * for an unknown name while GetAllBytesAsync throws.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public interface IGalralinReportManager
{
    Task<List<GalralinReportGroup>> GetGroupsAsync(bool includeEmpty);

    Task<(IReadOnlyList<GalralinReportInfo> Items, long TotalCount)> GetListAsync(int skipCount, int maxResultCount);

    Task<GalralinReportInfo?> FindAsync(string name);

    Task<(GalralinReportInfo Report, byte[] Content)> GetAllBytesAsync(string name);

    Task InsertAsync(GalralinReportInfo report, Stream content);

    Task UpdateAsync(GalralinReportInfo report, Stream content);

    Task<string[]?> GetPermissionsAsync(string reportProviderTypeName);
}
