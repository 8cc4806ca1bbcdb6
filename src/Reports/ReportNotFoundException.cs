/*
 * Thrown when no stored report has the requested name; the message quotes that name.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class ReportNotFoundException(string name) : Exception($"Report '{name}' was not found.")
{
}
