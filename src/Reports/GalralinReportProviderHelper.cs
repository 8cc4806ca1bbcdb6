/*
 * Maps a report provider type to its options key, the type's full name, such as
 * Ixtetor.Galralin.Reporting.Example.ExampleReportProvider.
 */
namespace Ixtetor.Galralin.Reporting.Reports;

public static class GalralinReportProviderHelper
{
    public static string GetName(Type reportProviderType)
    {
        return reportProviderType.FullName!;
    }
}
