/*
 * Sample contract with two reads of a SampleDto; in the tests, GetAuthorizedAsync fails without a
 * signed-in user while GetAsync succeeds.
 */
namespace Ixtetor.Galralin.Reporting.Samples;

public interface ISampleAppService : IApplicationService
{
    Task<SampleDto> GetAsync();

    Task<SampleDto> GetAuthorizedAsync();
}
