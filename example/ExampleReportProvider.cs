/*
 * Produces the example result by setting only Title to the requested name in invariant upper case,
 * so a request for "a" gives "A".
 */
using Ixtetor.Galralin.Reporting.Reports;

namespace Ixtetor.Galralin.Reporting.Example;

public class ExampleReportProvider : ReportAppService<GetReportInput, ExampleReportResult>
{
    protected override Task<ExampleReportResult> GetResultAsync(GetReportInput input)
    {
        return Task.FromResult(new ExampleReportResult { Title = input.Name.ToUpperInvariant() });
    }
}
