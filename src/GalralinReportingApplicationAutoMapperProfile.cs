/*
 * An AutoMapper profile whose constructor defines no mappings.
 */
using AutoMapper;

namespace Ixtetor.Galralin.Reporting;

public class GalralinReportingApplicationAutoMapperProfile : Profile
{
    public GalralinReportingApplicationAutoMapperProfile()
    {
    }
}
