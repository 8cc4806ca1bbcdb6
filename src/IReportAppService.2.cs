/*
 * Typed report service contract: given an input naming a report, it returns a result of the chosen
 * result type.
 */
namespace Ixtetor.Galralin.Reporting;

public interface IReportAppService<TReportInput, TReportResult> : IReportAppService
    where TReportInput : class, IReportInput
    where TReportResult : class, IReportResult
{
    Task<TReportResult> GetAsync(TReportInput input);
}
