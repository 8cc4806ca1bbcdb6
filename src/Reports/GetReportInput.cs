/*
 * Plain report request carrying only the name of the report to look up.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class GetReportInput : IReportInput
{
    public string Name { get; set; } = null!;
}
