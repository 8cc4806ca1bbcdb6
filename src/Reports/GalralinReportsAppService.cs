/*
 * Exposes reports through the report manager: group and paged listings, lookup by name, report
 * info with content bytes, upsert of content and the permissions stored for a provider. The read
 * methods check CurrentUser.IsAuthenticated first, so anonymous callers get empty lists, a zero
 * count, null content or a not-found outcome instead of an authorization error.
 * GetPermissionsAsync has no such check, and CreateOrUpdateAsync relies on the Reports.Manage
 * policy.
 */
using Microsoft.AspNetCore.Authorization;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Content;
using Ixtetor.Galralin.Reporting;

namespace Ixtetor.Galralin.Reporting.Reports;


public class GalralinReportsAppService : ReportingAppService, IGalralinReportsAppService
{
    private readonly IGalralinReportManager reportManager;

    public GalralinReportsAppService(IGalralinReportManager reportManager)
    {
        this.reportManager = reportManager;
    }

    public virtual async Task<List<GalralinReportGroup>> GetGroupsAsync()
    {
        // Always passes false for the include-empty flag, unlike the integration service, which
        // lets the caller choose; anonymous users get an empty list with no manager call.
        var groups = CurrentUser.IsAuthenticated
            ? await reportManager.GetGroupsAsync(false).ConfigureAwait(false)
            : new List<GalralinReportGroup>();

        // ToList builds a new list, so the caller never receives the manager's own instance.
        return groups.ToList();
    }

    public virtual async Task<PagedResultDto<GalralinReportInfo>> GetReportsAsync(PagedResultRequestDto input)
    {
        IReadOnlyList<GalralinReportInfo> items;
        long totalCount;
        // Paging values pass through unchanged, e.g. SkipCount 20 with MaxResultCount 10 asks to
        // skip 20 and return at most 10.
        if (CurrentUser.IsAuthenticated)
        {
            (items, totalCount) = await reportManager.GetListAsync(input.SkipCount, input.MaxResultCount).ConfigureAwait(false);
        }
        else
        {
            // Anonymous callers get an empty page with TotalCount 0.
            items = new List<GalralinReportInfo>();
            totalCount = 0;
        }

        return new PagedResultDto<GalralinReportInfo>
        {
            Items = items,
            TotalCount = totalCount
        };
    }

    public virtual async Task<GalralinReportInfo> GetReportAsync(GetReportInput input)
    {
        // FindReportAsync returns null for anonymous users, so they get the same
        // ReportNotFoundException as a missing name.
        var report = await FindReportAsync(input.Name).ConfigureAwait(false);

        if (report == null)
        {
            throw new ReportNotFoundException(input.Name);
        }

        return report;
    }

    public virtual async Task<GetReportResult> GetReportContentAsync(GetReportInput input)
    {
        GalralinReportInfo report;
        byte[] content;

        if (CurrentUser.IsAuthenticated)
        {
            (report, content) = await reportManager.GetAllBytesAsync(input.Name).ConfigureAwait(false);
        }
        else
        {
            // Anonymous callers get both Report and Content as null; the null-forgiving operator
            // only silences nullability warnings, so consumers must check for null.
            report = null!;
            content = null!;
        }

        return new GetReportResult
        {
            Report = report,
            Content = content
        };
    }

    public virtual async Task<FindReportResultDto> FindReportByNameAsync(string name)
    {
        var report = await FindReportAsync(name).ConfigureAwait(false);

        // Here a miss is reported as Success false, unlike GetReportAsync, which throws.
        if (report == null)
        {
            return new FindReportResultDto()
            {
                Success = false
            };
        }

        return new FindReportResultDto()
        {
            Success = true,
            Name = report.Name,
            NormalizedName = report.Name,
            IsActive = report.IsActive,
        };
    }

    /// <summary>
    /// The lookup calls the manager directly rather than FindReportAsync, so it does not depend on
    /// the authentication check there.
    /// </summary>
    [Authorize("Reports.Manage")]
    public virtual async Task CreateOrUpdateAsync(string name, IRemoteStreamContent content)
    {
        var report = await reportManager.FindAsync(name).ConfigureAwait(false);

        // Upsert by name: a new GalralinReportInfo is inserted with the stream when none exists,
        // otherwise the found record is updated with it.
        if (report == null)
        {
            await reportManager.InsertAsync(new GalralinReportInfo(name), content.GetStream()).ConfigureAwait(false);
        }
        else
        {
            await reportManager.UpdateAsync(report, content.GetStream()).ConfigureAwait(false);
        }
    }

    public async Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName)
    {
        var permissions = await reportManager.GetPermissionsAsync(reportProviderTypeName).ConfigureAwait(false);
        return new GetReportPermissionResult()
        {
            ReportProviderTypeName = reportProviderTypeName,
            Permissions = permissions ?? Array.Empty<string>()
        };
    }

    protected virtual async Task<GalralinReportInfo?> FindReportAsync(string name)
    {
        return CurrentUser.IsAuthenticated
            ? await reportManager.FindAsync(name).ConfigureAwait(false)
            : null;
    }
}
