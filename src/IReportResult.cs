/*
 * Contract for report results carrying the report descriptor and its stored bytes, both settable
 * so ReportResultManager can fill them.
 */
using Ixtetor.Galralin.Reporting.Reports;

namespace Ixtetor.Galralin.Reporting;

public interface IReportResult
{
    GalralinReportInfo Report { get; set; }

    byte[] Content { get; set; }
}
