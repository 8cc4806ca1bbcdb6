/*
 * Fills a result's descriptor and content from the store through GetAllBytesAsync, awaited before
 * either property is assigned, so an unknown name throws ReportNotFoundException and leaves the
 * result unchanged.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class ReportResultManager(IGalralinReportManager reportManager) : IReportResultManager
{
    public async Task ProcessAsync(IReportResult result, IReportInput input)
    {
        (result.Report, result.Content) = await reportManager.GetAllBytesAsync(input.Name).ConfigureAwait(false);
    }
}
