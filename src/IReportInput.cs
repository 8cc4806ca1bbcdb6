/*
 * Contract for report requests, which identify a report only by its name.
 */
namespace Ixtetor.Galralin.Reporting;

public interface IReportInput
{
    string Name { get; }
}
