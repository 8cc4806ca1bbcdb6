/*
 * Result of a report lookup by name: a success flag plus nullable names and an active flag.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class FindReportResultDto
{
    public bool Success { get; set; }

    public string? Name { get; set; }

    public string? NormalizedName { get; set; }

    public bool IsActive { get; set; }
}
