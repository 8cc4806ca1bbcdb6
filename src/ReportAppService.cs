/*
 * Base class for report services. It exposes the report result manager and the report manager as
 * properties resolved lazily through the service provider on first use. Its constructor points
 * localization at the reporting resource and object mapping at the reporting module.
 */
using Ixtetor.Galralin.Application.Services;
using Ixtetor.Galralin.Reporting.Localization;
using Ixtetor.Galralin.Reporting.Reports;

namespace Ixtetor.Galralin.Reporting;

public abstract class ReportAppService : ApplicationService, IReportAppService
{
    protected IReportResultManager ReportResultManager => LazyServiceProvider.LazyGetRequiredService<IReportResultManager>();

    protected IGalralinReportManager ReportManager => LazyServiceProvider.LazyGetRequiredService<IGalralinReportManager>();

    protected ReportAppService()
    {
        LocalizationResource = typeof(GalralinReportingResource);
        ObjectMapperContext = typeof(GalralinReportingApplicationModule);
    }
}
