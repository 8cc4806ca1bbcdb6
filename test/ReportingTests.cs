/*
 * Checks the storing, listing, grouping, reading and permission rules of the reporting services,
 * built from ExampleModule with a Files group that names only a. xUnit creates a new class
 * instance for each test, so each test gets its own provider and an empty report store.
 * SignInAndStoreAsync signs in with only Reports.Manage, and tests replace CurrentUser.Principal
 * to change who is calling.
 */
using Ixtetor.Galralin.Authorization;
using Ixtetor.Galralin.Reporting.Example;
using Ixtetor.Galralin.Reporting.Reports;
using Ixtetor.Galralin.Reporting.Samples;
using Xunit;

namespace Ixtetor.Galralin.Reporting.Tests;

public class ReportingTests
{
    private readonly IServiceProvider services = new ServiceCollection()
        .AddApplication<ExampleModule>()
        .Configure<GalralinReportingOptions>(options => options.Groups["Files"] = ["a"])
        .BuildServiceProvider();

    /// <summary>
    /// A new proxy is resolved on each access, but all of them share the provider's single report
    /// store.
    /// </summary>
    private IGalralinReportsAppService Reports => services.GetRequiredService<IGalralinReportsAppService>();

    private Task SignInAndStoreAsync(string name, params byte[] content)
    {
        // Because this method is not async, the principal set on the AsyncLocal-backed CurrentUser
        // stays in effect for the test after the returned task is awaited.
        CurrentUser.Principal = new ClaimsPrincipal(new ClaimsIdentity([new Claim("Permission", "Reports.Manage")], "Test"));
        return Reports.CreateOrUpdateAsync(name, new RemoteStreamContent(new MemoryStream(content)));
    }

    [Fact]
    public async Task Stores_lists_groups_and_reads_reports()
    {
        await SignInAndStoreAsync("b", 1);
        await SignInAndStoreAsync("a", 1);
        // Storing b again replaces its content with [2, 3], so two reports remain, not three.
        await SignInAndStoreAsync("b", 2, 3);

        // Ordinal order is a, b, so skipping one leaves only b, while TotalCount still counts
        // both.
        var page = await Reports.GetReportsAsync(new PagedResultRequestDto { SkipCount = 1 });
        Assert.Equal(("b", 2L), (Assert.Single(page.Items).Name, page.TotalCount));
        Assert.Equal([2, 3], (await Reports.GetReportContentAsync(new GetReportInput { Name = "b" })).Content);
        Assert.True((await Reports.FindReportByNameAsync("b")).Success);
        Assert.False((await Reports.FindReportByNameAsync("c")).Success);
        // A missing name throws here, while FindReportByNameAsync reports it as Success false.
        await Assert.ThrowsAsync<ReportNotFoundException>(() => Reports.GetReportAsync(new GetReportInput { Name = "c" }));
        var groups = await services.GetRequiredService<IGalralinReportsIntegrationService>().GetGroupsAsync(true);
        // includeEmpty keeps the empty Archive group from ExampleModule, and the test's Files
        // group comes after it.
        Assert.Equal(["Archive", "Files"], groups.Select(group => group.Name));
        // Without includeEmpty, only Files, which lists the stored a, remains.
        Assert.Equal("Files", Assert.Single(await Reports.GetGroupsAsync()).Name);
    }

    [Fact]
    public async Task Without_a_user_nothing_is_shown_and_authorized_calls_fail()
    {
        await SignInAndStoreAsync("a", 1);
        // A principal with no identity is not authenticated.
        CurrentUser.Principal = new ClaimsPrincipal();
        var samples = services.GetRequiredService<ISampleAppService>();

        // Reads give no groups and a total of zero instead of throwing, even though a is stored.
        Assert.Empty(await Reports.GetGroupsAsync());
        Assert.Equal(0, (await Reports.GetReportsAsync(new PagedResultRequestDto())).TotalCount);
        await Assert.ThrowsAsync<GalralinAuthorizationException>(samples.GetAuthorizedAsync);
        // The other sample call still succeeds and returns 42 for the same caller.
        Assert.Equal(42, (await samples.GetAsync()).Value);
    }

    [Fact]
    public async Task Providers_and_storing_need_their_permissions()
    {
        await SignInAndStoreAsync("a", 1);
        var provider = services.GetRequiredService<IReportAppService<GetReportInput, ExampleReportResult>>();
        var input = new GetReportInput { Name = "a" };

        // The key is the provider's full type name, matching what ExampleModule configured.
        Assert.Equal(["Reports.Run"], (await Reports.GetPermissionsAsync(typeof(ExampleReportProvider).FullName!)).Permissions);
        // An unconfigured name gives an empty list, not null.
        Assert.Empty((await Reports.GetPermissionsAsync("Unknown")).Permissions);
        // With only Reports.Manage, the provider call is refused.
        await Assert.ThrowsAsync<GalralinAuthorizationException>(() => provider.GetAsync(input));

        CurrentUser.Principal = new ClaimsPrincipal(new ClaimsIdentity([new Claim("Permission", "Reports.Run")], "Test"));
        var result = await provider.GetAsync(input);
        // With only Reports.Run, storing is refused before the null content is ever used.
        await Assert.ThrowsAsync<GalralinAuthorizationException>(() => Reports.CreateOrUpdateAsync("a", null!));
        // Title is the upper-cased name, and the stored report a with its single byte is attached
        // as well.
        Assert.Equal(("A", "a", 1), (result.Title, result.Report.Name, result.Content.Length));
    }
}
