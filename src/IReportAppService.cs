/*
 * Non-generic base contract for report services, itself an application service.
 */
namespace Ixtetor.Galralin.Reporting;

public interface IReportAppService : IApplicationService
{
}
