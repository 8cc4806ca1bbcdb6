/*
 * Declares a module that configures no services of its own.
 */
namespace Ixtetor.Galralin.Reporting;

public class GalralinReportingApplicationContractsModule : GalralinModule
{
}
