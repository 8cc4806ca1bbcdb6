/*
 * Empty class with no members or behavior.
 */
namespace Ixtetor.Galralin.Reporting.Localization;

public class GalralinReportingResource
{
}
