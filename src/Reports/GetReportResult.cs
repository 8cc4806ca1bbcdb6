/*
 * Default report result holding the report descriptor and its content bytes, both null until set.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class GetReportResult : IReportResult
{
    public GalralinReportInfo Report { get; set; } = null!;

    public byte[] Content { get; set; } = null!;
}
