/*
 * Base class for reporting services that sets the reporting localization resource and
 * object-mapping context, without any report manager properties.
 */
using Ixtetor.Galralin.Application.Services;
using Ixtetor.Galralin.Reporting.Localization;

namespace Ixtetor.Galralin.Reporting;

public abstract class ReportingAppService : ApplicationService
{
    protected ReportingAppService()
    {
        LocalizationResource = typeof(GalralinReportingResource);
        ObjectMapperContext = typeof(GalralinReportingApplicationModule);
    }
}
