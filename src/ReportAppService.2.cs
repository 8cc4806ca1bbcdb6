/*
 * Adds a typed GetAsync pipeline to the report service base. It checks the caller against the
 * permissions stored for the concrete provider type, then asks the subclass for the result.
 * Finally it hands that result and the input to the result manager before returning the result.
 * Subclasses supply only GetResultAsync.
 */
using Microsoft.AspNetCore.Authorization;
using Ixtetor.Galralin.Authorization;
using Ixtetor.Galralin.Reporting.Reports;

namespace Ixtetor.Galralin.Reporting;

public abstract class ReportAppService<TReportInput, TReportResult> : ReportAppService, IReportAppService<TReportInput, TReportResult>
    where TReportInput : class, IReportInput
    where TReportResult : class, IReportResult
{
    protected abstract Task<TReportResult> GetResultAsync(TReportInput input);

    /// <summary>
    /// The permission check runs first, so GetResultAsync never executes for an unauthorized
    /// caller, and ProcessAsync runs only once a result exists.
    /// </summary>
    public virtual async Task<TReportResult> GetAsync(TReportInput input)
    {
        await CheckPermissionsAsync().ConfigureAwait(false);

        var result = await GetResultAsync(input).ConfigureAwait(false);

        await ReportResultManager.ProcessAsync(result, input).ConfigureAwait(false);

        return result;
    }

    protected virtual async Task CheckPermissionsAsync()
    {
        // GetType() yields the concrete subclass, so each derived report service is looked up
        // under its own provider name.
        var providerTypeName = GalralinReportProviderHelper.GetName(GetType());

        var permissions = await ReportManager.GetPermissionsAsync(providerTypeName).ConfigureAwait(false);

        // A null list means the provider has no permissions configured and the call is allowed;
        // otherwise holding any one listed permission is enough.
        if (permissions == null || await AuthorizationService.IsGrantedAnyAsync(permissions).ConfigureAwait(false))
        {
            return;
        }

        // The exception's PolicyName data names the concrete class, e.g. "ReportProvider:
        // SalesReportAppService" for a subclass of that name.
        throw new GalralinAuthorizationException(null, "Ixtetor.Authorization:010002", null)
            .WithData("PolicyName", "ReportProvider: " + GetType().Name);
    }
}
