/*
 * Command-line demo that names each given file by its file name without extension and builds the
 * services from ExampleModule plus a Files group listing those names. It signs in a user, stores
 * every file under its name, then prints all groups including empty ones, each stored report's
 * byte count, and the example provider's title for the first name. With no arguments it prints
 * usage and exits with 1.
 */
using Ixtetor.Galralin.Reporting;
using Ixtetor.Galralin.Reporting.Example;
using Ixtetor.Galralin.Reporting.Reports;

if (args.Length == 0)
{
    Console.WriteLine("Usage: example FILE...");
    return 1;
}

var names = args.Select(file => Path.GetFileNameWithoutExtension(file)).ToList();
var services = new ServiceCollection()
    .AddApplication<ExampleModule>()
    .Configure<GalralinReportingOptions>(options => options.Groups["Files"] = names)
    .BuildServiceProvider();
// The tests store reports with Reports.Manage, and ExampleModule gives the provider to
// Reports.Run, so this user can do both.
CurrentUser.Principal = new ClaimsPrincipal(new ClaimsIdentity([new Claim("Permission", "Reports.Manage"), new Claim("Permission", "Reports.Run")], "Example"));

var reports = services.GetRequiredService<IGalralinReportsAppService>();
for (var i = 0; i < args.Length; i++)
{
    using var stream = File.OpenRead(args[i]);
    await reports.CreateOrUpdateAsync(names[i], new RemoteStreamContent(stream)).ConfigureAwait(false);
}

foreach (var group in await services.GetRequiredService<IGalralinReportsIntegrationService>().GetGroupsAsync(includeEmpty: true).ConfigureAwait(false))
{
    Console.WriteLine($"Group {group.Name}: {string.Join(", ", group.Reports.Select(report => report.Name))}");
}

// int.MaxValue fetches every stored report in one page instead of the request's default page size.
foreach (var report in (await reports.GetReportsAsync(new PagedResultRequestDto { MaxResultCount = int.MaxValue }).ConfigureAwait(false)).Items)
{
    var content = await reports.GetReportContentAsync(new GetReportInput { Name = report.Name }).ConfigureAwait(false);
    Console.WriteLine($"Report {report.Name}: {content.Content.Length} bytes");
}

var provider = services.GetRequiredService<IReportAppService<GetReportInput, ExampleReportResult>>();
Console.WriteLine($"Provider: {(await provider.GetAsync(new GetReportInput { Name = names[0] }).ConfigureAwait(false)).Title}");
return 0;
