/*
 * Maps group names to report names, and report provider type names to permission names.
 */
namespace Ixtetor.Galralin.Reporting;

public class GalralinReportingOptions
{
    public Dictionary<string, List<string>> Groups { get; } = [];

    public Dictionary<string, string[]> Permissions { get; } = [];
}
