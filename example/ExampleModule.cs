/*
 * Declares the example module, which depends on GalralinReportingApplicationModule and adds an
 * Archive group and a Reports.Run permission for ExampleReportProvider to the reporting options.
 */
namespace Ixtetor.Galralin.Reporting.Example;

[DependsOn(typeof(GalralinReportingApplicationModule))]
public class ExampleModule : GalralinModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<GalralinReportingOptions>(options =>
        {
            // Archive names no reports, so it is listed only when groups are asked for with
            // includeEmpty true.
            options.Groups["Archive"] = [];
            options.Permissions[Reports.GalralinReportProviderHelper.GetName(typeof(ExampleReportProvider))] = ["Reports.Run"];
        });
    }
}
