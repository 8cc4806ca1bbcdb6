/*
 * Declares the reporting application module's dependencies and, during service configuration,
 * registers the AutoMapper-backed object mapper for this module. It then adds the maps found
 * through this module type to the AutoMapper options.
 */
using Microsoft.Extensions.DependencyInjection;
using Ixtetor.Galralin.Application;
using Ixtetor.Galralin.AutoMapper;
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Reporting;

[DependsOn(
    typeof(GalralinReportingDomainModule),
    typeof(GalralinReportingApplicationContractsModule),
    typeof(GalralinDddApplicationModule),
    typeof(GalralinAutoMapperModule)
)]
public class GalralinReportingApplicationModule : GalralinModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<GalralinReportingApplicationModule>();
        Configure<GalralinAutoMapperOptions>(options =>
        {
            // validate: true asks for the added maps to be validated rather than registered
            // unchecked.
            options.AddMaps<GalralinReportingApplicationModule>(validate: true);
        });
    }
}
