/*
 * A named group and the stored reports it lists, starting with an empty list.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public class GalralinReportGroup
{
    public string Name { get; set; } = null!;

    public List<GalralinReportInfo> Reports { get; set; } = [];
}
