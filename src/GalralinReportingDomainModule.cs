/*
 * Registers the report store as one shared instance and the result manager as transient, so every
 * result manager reads the same in-memory reports.
 */
using Ixtetor.Galralin.Reporting.Reports;

namespace Ixtetor.Galralin.Reporting;

public class GalralinReportingDomainModule : GalralinModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IGalralinReportManager, GalralinReportManager>();
        context.Services.AddTransient<IReportResultManager, ReportResultManager>();
    }
}
