/*
 * Extends the generic report result with the Title string that ExampleReportProvider fills.
 */
using Ixtetor.Galralin.Reporting.Reports;

namespace Ixtetor.Galralin.Reporting.Example;

public class ExampleReportResult : GetReportResult
{
    public string Title { get; set; } = null!;
}
