/*
 * Checks how TryAddTraceManagement registers services. Inside an ABP host module, the three
 * default providers resolve and each is returned as one shared instance. In a plain
 * ServiceCollection, an ITraceProvider registered earlier survives the call. Options come from the
 * setup action when one is given, and otherwise from their defaults.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using TALDAREN.Plugin.TraceManagement.Abstractions.Implements;
using TALDAREN.Plugin.TraceManagement.Abstractions.Interfaces;
using Volo.Abp;
using Volo.Abp.Modularity;
using Xunit;

namespace TALDAREN.Plugin.TraceManagement.Abstractions.Tests;

public class HostingTests
{
    [DependsOn(typeof(TALDARENPluginTraceManagementAbstractionsModule))]
    public class HostModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.TryAddTraceManagement();
        }
    }

    /// <summary>
    /// This class declares no members, so it compiles only because every ITraceProvider member has
    /// a default body. It serves only as a type to recognise in the assertions.
    /// </summary>
    private class HostTraceProvider : ITraceProvider
    {
    }

    [Fact]
    public async Task Host_module_starts_and_resolves_the_default_providers_as_singletons()
    {
        // Telemetry is switched off through a command-line configuration value, since the host is
        // built in-process for the test.
        using var application = await AbpApplicationFactory.CreateAsync<HostModule>(options =>
            options.Configuration.CommandLineArgs = ["--Abp:Telemetry:IsEnabled=false"]);
        await application.InitializeAsync();
        var services = application.ServiceProvider;

        Assert.IsType<DefaultTraceProvider>(services.GetRequiredService<ITraceProvider>());
        Assert.IsType<DefaultTraceProcessSettingProvider>(services.GetRequiredService<ITraceProcessSettingProvider>());
        Assert.IsType<DefaultTraceProductModelConfigProvider>(services.GetRequiredService<ITraceProductModelConfigProvider>());
        // Resolving twice from the root provider and getting the same instance shows the
        // registrations are not transient.
        Assert.Same(services.GetRequiredService<ITraceProvider>(), services.GetRequiredService<ITraceProvider>());
        Assert.Same(services.GetRequiredService<ITraceProcessSettingProvider>(), services.GetRequiredService<ITraceProcessSettingProvider>());
        Assert.Same(services.GetRequiredService<ITraceProductModelConfigProvider>(), services.GetRequiredService<ITraceProductModelConfigProvider>());
        await application.ShutdownAsync();
    }

    [Fact]
    public async Task Earlier_provider_wins_and_options_come_from_the_setup_action_or_their_defaults()
    {
        var services = new ServiceCollection();
        // This registration comes before TryAddTraceManagement. The assertion below fails if that
        // call replaces it or adds a second ITraceProvider that would win resolution.
        services.AddSingleton<ITraceProvider, HostTraceProvider>();
        services.TryAddTraceManagement();
        using (var provider = services.BuildServiceProvider())
        {
            Assert.IsType<HostTraceProvider>(provider.GetRequiredService<ITraceProvider>());
            var defaults = provider.GetRequiredService<IOptions<TALDARENPluginTraceManagementOptions>>().Value;
            // Without a setup action, the dynamic parameter function returns an empty collection,
            // the converter returns the value untouched, and TraceExtraProperties starts empty.
            Assert.Empty(await defaults.GetDynamicTraceParametersAsync(provider, Guid.NewGuid()));
            Assert.Equal("1.5", defaults.TraceParameterConvert("Pressure", "1.5"));
            Assert.Empty(defaults.TraceExtraProperties);
        }

        // TryAddTraceManagement returns the collection, so the calls can be chained. Configuring
        // options here leaves ITraceProvider at its default.
        var configured = new ServiceCollection()
            .TryAddTraceManagement(options => options.TraceParameterConvert = (key, value) => key + "=" + value)
            .BuildServiceProvider();
        var options = configured.GetRequiredService<IOptions<TALDARENPluginTraceManagementOptions>>().Value;
        Assert.Equal("Pressure=1.5", options.TraceParameterConvert("Pressure", "1.5"));
        Assert.IsType<DefaultTraceProvider>(configured.GetRequiredService<ITraceProvider>());
    }
}
