/*
 * Contract for filling a report result from the stored report that an input names.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public interface IReportResultManager
{
    Task ProcessAsync(IReportResult result, IReportInput input);
}
