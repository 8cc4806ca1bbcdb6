/*
 * Pairs a report provider type name with the permission names configured for it.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class GetReportPermissionResult
{
    public string ReportProviderTypeName { get; set; } = null!;

    public string[] Permissions { get; set; } = null!;
}
