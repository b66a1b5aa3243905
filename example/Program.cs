/*
 * Builds an ABP host around ExampleModule and fills a trace query from the command-line arguments.
 * It prints the request's two flags, then widens the request's date range and prints that. It then
 * asks the registered trace provider for traces and a count, and prints the options' parameter
 * conversion. Services are resolved only after InitializeAsync, and the host is shut down at the
 * end.
 */
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using TALDAREN.Plugin.TraceManagement.Abstractions;
using TALDAREN.Plugin.TraceManagement.Abstractions.Models.Traces;
using Volo.Abp;
using Volo.Abp.Modularity;

// Usage: dotnet run --project example -- SERIAL_NUMBER [FROM] [TO]
using var application = await AbpApplicationFactory.CreateAsync<ExampleModule>(options =>
    options.Configuration.CommandLineArgs = ["--Abp:Telemetry:IsEnabled=false"]);
// Module configuration runs here, so every GetRequiredService call below must come after this
// line.
await application.InitializeAsync();

// A missing argument leaves SerialNumber null and From or To at DateTime.MinValue. Dates are
// parsed with the invariant culture, so "2024-03-31" reads the same on every machine, and a
// malformed date throws FormatException.
var request = new GetTracesRequest
{
    SerialNumber = args.ElementAtOrDefault(0),
    From = args.Length > 1 ? DateTime.Parse(args[1], CultureInfo.InvariantCulture) : DateTime.MinValue,
    To = args.Length > 2 ? DateTime.Parse(args[2], CultureInfo.InvariantCulture) : DateTime.MinValue
};
Console.WriteLine($"IsAccurateQueryValid: {request.IsAccurateQueryValid}");
Console.WriteLine($"IsCascadeSearch: {request.IsCascadeSearch}");
// The flags above are printed before this call changes From and To. For example, 2024-03-31 to
// 2024-04-30 becomes 2024-02-29 to 2024-05-30, while MinValue bounds are left unchanged.
request.ExtendDateTimeRange();
Console.WriteLine($"Range: {request.From:yyyy-MM-dd} to {request.To:yyyy-MM-dd}");

// With no other registration, this resolves the default provider, which HostingTests show to be
// DefaultTraceProvider. ProviderTests show that it answers with an empty list and a count of 0.
var provider = application.ServiceProvider.GetRequiredService<ITraceProvider>();
var traces = await provider.GetTracesAsync(request);
var count = await provider.GetCountsAsync(request);
Console.WriteLine($"{provider.GetType().Name}: {traces.Count} traces, count {count}");

var options = application.ServiceProvider.GetRequiredService<IOptions<TALDARENPluginTraceManagementOptions>>().Value;
// The converter set in ExampleModule formats as "value (key)", so this prints "1.5 (Pressure)".
Console.WriteLine($"TraceParameterConvert(Pressure, 1.5): {options.TraceParameterConvert("Pressure", "1.5")}");

await application.ShutdownAsync();

/// <summary>
/// The host's module: depends on the library's module and registers the trace services.
/// </summary>
[DependsOn(typeof(TALDARENPluginTraceManagementAbstractionsModule))]
public class ExampleModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Services registered earlier are kept, and the default providers fill only the gaps. The
        // lambda replaces the options' default converter, which would return the value unchanged.
        context.Services.TryAddTraceManagement(options =>
            options.TraceParameterConvert = (key, value) => $"{value} ({key})");
    }
}
