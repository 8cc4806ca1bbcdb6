/*
 * Keeps reports in memory, keyed by name, with each entry pairing the descriptor and a byte copy
 * of its content. Group, page, lookup and permission queries are answered from that store and from
 * the configured options, which are read on every call. Insert and update both replace whatever is
 * stored under the name, so storing a name twice keeps only the last content. Report data lives
 * only in this instance.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Options;

namespace Ixtetor.Galralin.Reporting.Reports;

public class GalralinReportManager(IOptions<GalralinReportingOptions> options) : IGalralinReportManager
{
    /// <summary>
    /// Keys use the default string equality, so names are case-sensitive and "a" and "A" are
    /// separate reports.
    /// </summary>
    private readonly ConcurrentDictionary<string, (GalralinReportInfo Report, byte[] Content)> reports = new();

    public Task<List<GalralinReportGroup>> GetGroupsAsync(bool includeEmpty)
    {
        // Builds one group per configured entry and keeps only the names already stored, in the
        // group's own order; for example, Files = [a, b] with only a stored lists [a].
        var groups = options.Value.Groups.Select(group => new GalralinReportGroup
        {
            Name = group.Key,
            Reports = group.Value.Where(reports.ContainsKey).Select(name => reports[name].Report).ToList()
        });

        // With includeEmpty false, groups without a stored report are dropped, so an empty Archive
        // and Files holding a give only Files.
        return Task.FromResult(groups.Where(group => includeEmpty || group.Reports.Count > 0).ToList());
    }

    public Task<(IReadOnlyList<GalralinReportInfo> Items, long TotalCount)> GetListAsync(int skipCount, int maxResultCount)
    {
        // Names are paged in ordinal order, so b stored before a still lists as a, b, and skip 1
        // with take 10 gives [b]; TotalCount counts every stored report, not just the page.
        var page = reports.Keys.Order(StringComparer.Ordinal).Skip(skipCount).Take(maxResultCount).Select(name => reports[name].Report);

        return Task.FromResult<(IReadOnlyList<GalralinReportInfo>, long)>((page.ToList(), reports.Count));
    }

    public Task<GalralinReportInfo?> FindAsync(string name)
    {
        return Task.FromResult(reports.TryGetValue(name, out var entry) ? entry.Report : null);
    }

    public Task<(GalralinReportInfo Report, byte[] Content)> GetAllBytesAsync(string name)
    {
        // The throw is an expression, so a missing name throws when the method is called rather
        // than through the returned task; FindAsync returns null instead.
        return reports.TryGetValue(name, out var entry) ? Task.FromResult(entry) : throw new ReportNotFoundException(name);
    }

    public async Task InsertAsync(GalralinReportInfo report, Stream content)
    {
        using var memory = new MemoryStream();
        // Copies from the stream's current position to its end, so the stored bytes stay valid
        // after the caller disposes the stream.
        await content.CopyToAsync(memory).ConfigureAwait(false);
        // Adds or overwrites, so the last content stored under a name wins.
        reports[report.Name] = (report, memory.ToArray());
    }

    public Task UpdateAsync(GalralinReportInfo report, Stream content)
    {
        return InsertAsync(report, content);
    }

    public Task<string[]?> GetPermissionsAsync(string reportProviderTypeName)
    {
        // A provider type name with no configured entry gives null.
        return Task.FromResult(options.Value.Permissions.GetValueOrDefault(reportProviderTypeName));
    }
}
