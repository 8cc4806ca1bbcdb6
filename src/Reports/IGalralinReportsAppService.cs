/*
 * Application-level contract over reports: listing groups and pages, reading a report or its
 * content, finding one by name, storing one from a stream, and reading the permissions of a
 * provider.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public interface IGalralinReportsAppService : IApplicationService
{
    Task<List<GalralinReportGroup>> GetGroupsAsync();

    Task<PagedResultDto<GalralinReportInfo>> GetReportsAsync(PagedResultRequestDto input);

    Task<GalralinReportInfo> GetReportAsync(GetReportInput input);

    Task<GetReportResult> GetReportContentAsync(GetReportInput input);

    Task<FindReportResultDto> FindReportByNameAsync(string name);

    Task CreateOrUpdateAsync(string name, IRemoteStreamContent content);

    Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName);
}
