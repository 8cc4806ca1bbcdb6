/*
 * Read-only report descriptor holding the name given to its constructor; IsActive is always true.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class GalralinReportInfo(string name)
{
    public string Name { get; } = name;

    public bool IsActive { get; } = true;
}
