/*
 * Group listing contract whose includeEmpty flag is false when omitted.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public interface IGalralinReportsIntegrationService : IApplicationService
{
    Task<List<GalralinReportGroup>> GetGroupsAsync(bool includeEmpty = false);
}
