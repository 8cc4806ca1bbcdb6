/*
 * Returns a fixed sample value of 42 from two endpoints, one open to anyone and one that requires
 * an authenticated caller. Both hand back already-completed tasks.
 */
using Microsoft.AspNetCore.Authorization;

namespace Ixtetor.Galralin.Reporting.Samples;

public class SampleAppService : ReportingAppService, ISampleAppService
{
    public Task<SampleDto> GetAsync()
    {
        return Task.FromResult(
            new SampleDto
            {
                Value = 42
            }
        );
    }

    /// <summary>
    /// Only the attribute differs from GetAsync, so the pair shows anonymous versus authenticated
    /// access.
    /// </summary>
    [Authorize]
    public Task<SampleDto> GetAuthorizedAsync()
    {
        return Task.FromResult(
            new SampleDto
            {
                Value = 42
            }
        );
    }
}
